/*
 * Handles the toolbar Start click for up to four instruments, whose state sits at indexes 0 to 3
 * of shared Global arrays. An instrument is prepared only if its resource is valid (or demo mode
 * is on), it is connected, and it is neither running nor waiting to stop. Preparation runs the
 * four slot parameter parsers and gets the enabled channel total: demo mode sums it directly,
 * otherwise a setup handshake with that instrument's worker thread supplies it. It then prepares a
 * data folder, asks before overwriting an existing one, and opens a StreamWriter for the data
 * file. A second pass starts the instruments whose ScanInitOkFlag is set and queues StartJob1 to
 * StartJob4 on the thread pool, so every prompt is answered before any logging job runs.
 * Per-instrument error and warning dialogs appear only when ConnectNumber is 1.
 */
using System;
using System.Windows.Forms;
using System.Globalization;  //字串轉換用
using System.Runtime.InteropServices;// DLL引用的命名空間
using System.IO; //檔案
using System.Threading;
using System.Diagnostics; //偵錯模式
using System.Xml.Serialization;
using Microsoft.Win32;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Security.Cryptography;
using NPOI.HSSF.UserModel;//Excel生成(.xls)
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;//Excel生成(.xlsx)

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// As a WinForms Click handler this runs on the UI thread. Every this.Invoke call below
        /// therefore runs its delegate synchronously before returning, and each MessageBox blocks
        /// until dismissed. The four instrument blocks run in fixed order 1 to 4. Instruments 2 to
        /// 4 may reuse the timestamp instrument 1 produced in the same click, so instrument 1 has
        /// to be prepared first.
        /// </summary>
        private void toolStripStartButton_Click(object sender, EventArgs e)
        {
            // With a single instrument connection, ScanAllStartFlag is cleared here. With more
            // connections it keeps whatever value it already had.
            if (Global.ConnectNumber == 1) Global.ScanAllStartFlag = false;
            // ScanStartButtonFlag[i] copies ConnectFlag[i] for each of the four instruments. It
            // stays set only while this handler runs, because the last four lines clear it again.
            // Example: ConnectFlag = {true, false, true, false} gives ScanStartButtonFlag = {true,
            // false, true, false} until the click finishes.
            if (Global.ConnectFlag[0]) Global.ScanStartButtonFlag[0] = true; else Global.ScanStartButtonFlag[0] = false;
            if (Global.ConnectFlag[1]) Global.ScanStartButtonFlag[1] = true; else Global.ScanStartButtonFlag[1] = false;
            if (Global.ConnectFlag[2]) Global.ScanStartButtonFlag[2] = true; else Global.ScanStartButtonFlag[2] = false;
            if (Global.ConnectFlag[3]) Global.ScanStartButtonFlag[3] = true; else Global.ScanStartButtonFlag[3] = false;
            // ScanInitOkFlag is cleared only for connected instruments; an unconnected one keeps
            // its previous value. That is why the timestamp sharing for instruments 2 to 4 tests
            // ConnectFlag[0] together with ScanInitOkFlag[0]. The start pass at the end reads all
            // four flags as they stand.
            if (Global.ConnectFlag[0]) Global.ScanInitOkFlag[0] = false;
            if (Global.ConnectFlag[1]) Global.ScanInitOkFlag[1] = false;
            if (Global.ConnectFlag[2]) Global.ScanInitOkFlag[2] = false;
            if (Global.ConnectFlag[3]) Global.ScanInitOkFlag[3] = false;
            // All four monitor read intervals are reset to 10 and their counters to 0 on every
            // click, whether or not the instrument is connected or will be started.
            Global.ScanMonitorReadInterval[0] = 10;
            Global.ScanMonitorReadInterval[1] = 10;
            Global.ScanMonitorReadInterval[2] = 10;
            Global.ScanMonitorReadInterval[3] = 10;
            Global.ScanMonitorReadIntervalCount[0] = 0;
            Global.ScanMonitorReadIntervalCount[1] = 0;
            Global.ScanMonitorReadIntervalCount[2] = 0;
            Global.ScanMonitorReadIntervalCount[3] = 0;

            // Prompt buffers for the overwrite question, refilled per instrument before each use;
            // Message_Button fixes that prompt to Yes and No.
            string MessageTitle = "", MessageContext = "";
            MessageBoxButtons Message_Button = MessageBoxButtons.YesNo;
            DialogResult MyResult;
            // Loop counter reused by the four plot capacity loops.
            int iii;

            // Instrument 1 is processed only if its resource name is set and marked valid, or in
            // demo mode, where the resource checks are skipped. ConnectFlag[0] is still required
            // on the next line.
            if (((Global.ResourceName[0] != null && Global.ResourceNameOk[0])) || Global.DemoTest)
            {
                if (Global.ConnectFlag[0])
                {
                    // Setup runs only while instrument 1 is idle: not started and not waiting to
                    // stop. A click during a run goes to the else branch below, so the data file
                    // already open for the run is neither reopened nor overwritten.
                    if (!Global.ScanStartFlag[0] && !Global.ScanWaitStopFlag[0])
                    {
                        // ConfigureChannels1 is disabled and immediately re-enabled before
                        // parsing; it ends enabled either way.
                        ConfigureChannels1.Enabled = false;
                        ConfigureChannels1.Enabled = true;
                        // Each slot uses the same handshake: clear its OK flag, call the
                        // instrument 1 parser through Invoke with argument true, then spin until
                        // the flag reads true. The spin has no timeout and pumps no messages, so
                        // the parser must have set its flag by the time the loop starts, or set it
                        // from another thread. The slots run strictly in order 1 to 4.
                        Global.ScanSlot1ChParaPaserOkFlag[0] = false;
                        this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), new object[] { true });
                        do { } while (Global.ScanSlot1ChParaPaserOkFlag[0] == false);
                        Global.ScanSlot2ChParaPaserOkFlag[0] = false;
                        this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), new object[] { true });
                        do { } while (Global.ScanSlot2ChParaPaserOkFlag[0] == false);
                        Global.ScanSlot3ChParaPaserOkFlag[0] = false;
                        this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
                        do { } while (Global.ScanSlot3ChParaPaserOkFlag[0] == false);
                        Global.ScanSlot4ChParaPaserOkFlag[0] = false;
                        this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser1), new object[] { true });
                        do { } while (Global.ScanSlot4ChParaPaserOkFlag[0] == false);

                        // Demo mode has no worker handshake, so the total is the sum of the four
                        // slot enabled-channel counts. Example: counts of 8, 16, 0 and 4 give
                        // ScanChannelTotalCount[0] = 28, which later sizes the plot loop.
                        if (Global.DemoTest)
                        {
                            //demo模式
                            Global.ScanChannelTotalCount[0] = Global.ScanSlot1EnableTotalChannel[0] + Global.ScanSlot2EnableTotalChannel[0] + Global.ScanSlot3EnableTotalChannel[0] + Global.ScanSlot4EnableTotalChannel[0];
                        }
                        else
                        {
                            // Shows a status line in the language chosen by Global.Languare: 1 and
                            // 2 select the two Chinese texts, and any other value selects English.
                            switch (Global.Languare)
                            {
                                case 1: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(1)，請稍候.." }); break;
                                case 2: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(1)，请稍候.." }); break;
                                default: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(1) , Please wait.." }); break;
                            }

                            // DoEvents lets the status text paint before the worker wait.
                            Application.DoEvents();
                            // Setup handshake with worker 1. SetupFlag is raised to 1 first, then
                            // wk1 is resumed if ThreadWorker1 reports itself paused, so the worker
                            // finds the request as soon as it runs. The UI thread then waits for
                            // SetupFlag to leave 1.
                            ThreadWorker1.SetupFlag = 1;
                            if (ThreadWorker1.PauseFlag == true) Global.wk1.Resume();  //執行緒Resume               
                            // This loop, unlike the parser waits, calls DoEvents. The window stays
                            // responsive, and other queued UI events, including further clicks,
                            // can be dispatched while the worker finishes. In this branch the
                            // method does not compute ScanChannelTotalCount[0]; the check below
                            // reads whatever value it holds once SetupFlag has changed.
                            do { Application.DoEvents(); } while (ThreadWorker1.SetupFlag == 1);  //確認執行緒工作狀態

                            // A single space clears the status line once setup has finished.
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                            Application.DoEvents();
                        }

                        // Snapshot of the manual file name at start. If an overwrite is declined
                        // in manual naming mode, the text box is restored from this copy.
                        Global.SaveManualFileNameSave[0] = Global.SaveManualFileName[0];

                        // A total of zero or less skips file preparation, so ScanInitOkFlag[0]
                        // stays false and instrument 1 is not started at the end. The error dialog
                        // for this case appears only when ConnectNumber is 1; with several
                        // connections the instrument is skipped without a message.
                        if (Global.ScanChannelTotalCount[0] > 0)
                        {
                            // Builds and creates the base logging folder under
                            // PersonalFilePath[0]. Demo mode uses a fixed demo folder, and a null
                            // VendorName[0] uses a fixed fallback vendor folder. Otherwise the
                            // vendor name becomes the folder: PersonalFilePath D:\Data with vendor
                            // ABC gives D:\Data\ABC\DAQ-Data Logger\. Each variant ends with a
                            // backslash.
                            try
                            {
                                //建立資料夾
                                if (Global.DemoTest)
                                {
                                    //demo模式
                                    Global.SaveFilePath[0] = Global.PersonalFilePath[0] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                }
                                else
                                {
                                    // VendorName[0] is only tested for null; any non-null value,
                                    // including an empty one, goes into the path as is.
                                    if (Global.VendorName[0] == null)
                                    {
                                        //生產者名稱EEPROM讀取錯誤
                                        Global.SaveFilePath[0] = Global.PersonalFilePath[0] + "\\PelneTra\\DAQ-Data Logger\\";
                                    }
                                    else
                                    {
                                        Global.SaveFilePath[0] = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\DAQ-Data Logger\\";
                                    }
                                }
                                // CreateDirectory also creates missing parent folders; an existing
                                // folder is left untouched.
                                if (!Directory.Exists(Global.SaveFilePath[0])) Directory.CreateDirectory(Global.SaveFilePath[0]);
                            }
                            catch (Exception ex_Directory)
                            {
                                // A failure is reported in the chosen language but does not end
                                // the method. Execution continues with the naming steps, which
                                // test and create the final folder again below.
                                switch (Global.Languare)
                                {
                                    case 1: MessageBox.Show(ex_Directory.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    case 2: MessageBox.Show(ex_Directory.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    default: MessageBox.Show(ex_Directory.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                }
                                // After each dialog in this method, FormTopMost is invoked with
                                // true and then with false, leaving it in its false state.
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            };

                            // Start timestamp for file naming. The fixed en-US culture keeps
                            // digits and calendar independent of the machine's regional settings.
                            // Hyphens in the time part avoid colons, which Windows forbids in file
                            // names.
                            Global.SaveTimeFileName[0] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                            // The sub-file counter restarts at 0 on each new start and is passed
                            // to every name builder below.
                            Global.SaveFileSubCount[0] = 0;
                            // The path returned by SaveFilePathName1 replaces the base folder
                            // built above. The existence check, the overwrite deletion and the
                            // file opening all act on this returned path.
                            Global.SaveFilePath[0] = SaveFilePathName1();
                            // SaveFileNameExtension1 is called twice with different first
                            // arguments. The result for true is kept in Global.SaveFileName[0] and
                            // later joined to the path to open the file; the result for false is
                            // only shown in the text box.
                            Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                            SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                            // An existing target folder triggers the overwrite prompt; a missing
                            // one is created and accepted without asking.
                            if (Directory.Exists(Global.SaveFilePath[0]))
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageTitle = "警告"; MessageContext = "路徑和檔案已經存在，是否應該覆蓋？"; break;
                                    case 2: MessageTitle = "警告"; MessageContext = "路径和档案已经存在，是否应该覆盖？"; break;
                                    default: MessageTitle = "Warning"; MessageContext = "The path and file already exists, should it be overwritten?"; break;
                                }
                                // Button2 makes No the default, so pressing Enter keeps the
                                // existing data.
                                MyResult = MessageBox.Show(MessageContext, MessageTitle, Message_Button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                // Yes deletes the whole target folder recursively, with every file
                                // and subfolder in it, not only the previous data file. The folder
                                // is then recreated empty.
                                if (MyResult == DialogResult.Yes)
                                {
                                    Global.SaveFileOkFlag[0] = true;
                                    Directory.Delete(Global.SaveFilePath[0], true);
                                    Directory.CreateDirectory(Global.SaveFilePath[0]);
                                }
                                else
                                {
                                    // No leaves the folder untouched and keeps instrument 1 from
                                    // starting this click. The name offered for the next try
                                    // depends on SaveFileNameMode[0]: 0 bumps the file counter, 1
                                    // takes a fresh timestamp, and any other value restores the
                                    // manual name snapshot.
                                    Global.SaveFileOkFlag[0] = false;
                                    if (Global.SaveFileNameMode[0] == 0)
                                    {
                                        // Mode 0 changes only the counter and refreshes the text
                                        // box from it; Global.SaveFileName[0] is not rebuilt here.
                                        // Example: SaveFileCount[0] of 4 becomes 5 before the
                                        // displayed name is rebuilt.
                                        Global.SaveFileCount[0] = Global.SaveFileCount[0] + 1;
                                        SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                                    }
                                    else if (Global.SaveFileNameMode[0] == 1)
                                    {
                                        // Mode 1 stores a new timestamp and rebuilds both the
                                        // stored and the displayed names. The format has
                                        // one-second resolution, so a click within the same second
                                        // as the first timestamp yields the same name.
                                        Global.SaveTimeFileName[0] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                                        Global.SaveFileName[0] = SaveFileNameExtension1(true, true, Global.SaveFileSubCount[0]);
                                        SaveFileName1TextBox.Text = SaveFileNameExtension1(false, true, Global.SaveFileSubCount[0]);
                                    }
                                    else
                                    {
                                        // Any other mode shows the manual name captured at the
                                        // start of this click.
                                        SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
                                    }
                                }
                            }
                            else
                            {
                                // No folder yet: it is created and the target is accepted without
                                // a prompt.
                                Directory.CreateDirectory(Global.SaveFilePath[0]);
                                Global.SaveFileOkFlag[0] = true;
                            }

                            // Only an accepted target reaches this point. ScanInitOkFlag[0] is the
                            // flag the start pass at the end checks, and setting it here also lets
                            // instruments 2 to 4 reuse this timestamp.
                            if (Global.SaveFileOkFlag[0])
                            {
                                Global.ScanInitOkFlag[0] = true;

                                //設定graph1記憶體大小(筆數)
                                for (iii = 0; iii < Global.ScanChannelTotalCount[0]; iii++) ((Plot)waveformGraph1.Plots[iii]).HistoryCapacity = Global.GraphDisplayBufferSize[0];  //Plot 顯示點數Initial
                                // Append is false, so a file of the same name is truncated and a
                                // missing one created. The name is joined to the path with no
                                // separator, so the path must already end in one.
                                Global.SaveFile[0] = new StreamWriter(Global.SaveFilePath[0] + Global.SaveFileName[0], false); //開啟資料檔案                                         
                                // Records the folder the writer was opened in, marks the file as
                                // open and raises the header flag for this new file.
                                Global.SaveFilePathSave[0] = Global.SaveFilePath[0];
                                Global.OpenFileOkFlag[0] = true;
                                Global.SaveFileWriteHeaderFlag[0] = true;
                            }
                        }
                        else if (Global.ConnectNumber == 1)
                        {
                            // Zero channels is reported only in single-instrument use, in the
                            // chosen language.
                            switch (Global.Languare)
                            {
                                case 1: MessageBox.Show("沒有可用的掃描通道 (儀器1)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2: MessageBox.Show("没有可用的扫描信道 (仪器1)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                default: MessageBox.Show("No Scan Channel available (Instrument1)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    else if (Global.ConnectNumber == 1)
                    {
                        // Reached when instrument 1 is running or waiting to stop; the warning
                        // appears only with a single connection, and nothing is changed for the
                        // instrument.
                        switch (Global.Languare)
                        {
                            case 1: MessageBox.Show("請等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("请等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("Please wait to stop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
            }

            // Instrument 2 follows the same sequence as instrument 1 with index 1,
            // ConfigureChannels2, the parsers ending in 2, ThreadWorker2 and wk2, waveformGraph2
            // and SaveFileName2TextBox. Its messages name instrument 2.
            if (((Global.ResourceName[1] != null && Global.ResourceNameOk[1])) || Global.DemoTest)
            {
                if (Global.ConnectFlag[1])
                {
                    // Idle check for instrument 2. A running or stopping instrument 2 is left
                    // alone, even if instrument 1 was just prepared in this click.
                    if (!Global.ScanStartFlag[1] && !Global.ScanWaitStopFlag[1])
                    {
                        ConfigureChannels2.Enabled = false;
                        ConfigureChannels2.Enabled = true;
                        // Same clear, invoke and spin handshake as for instrument 1, on the index
                        // 1 flags. All four slots finish before the channel total is known.
                        Global.ScanSlot1ChParaPaserOkFlag[1] = false;
                        this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), new object[] { true });
                        do { } while (Global.ScanSlot1ChParaPaserOkFlag[1] == false);
                        Global.ScanSlot2ChParaPaserOkFlag[1] = false;
                        this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), new object[] { true });
                        do { } while (Global.ScanSlot2ChParaPaserOkFlag[1] == false);
                        Global.ScanSlot3ChParaPaserOkFlag[1] = false;
                        this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), new object[] { true });
                        do { } while (Global.ScanSlot3ChParaPaserOkFlag[1] == false);
                        Global.ScanSlot4ChParaPaserOkFlag[1] = false;
                        this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser2), new object[] { true });
                        do { } while (Global.ScanSlot4ChParaPaserOkFlag[1] == false);

                        // The demo total for instrument 2 is summed from its own four slot counts,
                        // independent of instrument 1.
                        if (Global.DemoTest)
                        {
                            //demo模式
                            Global.ScanChannelTotalCount[1] = Global.ScanSlot1EnableTotalChannel[1] + Global.ScanSlot2EnableTotalChannel[1] + Global.ScanSlot3EnableTotalChannel[1] + Global.ScanSlot4EnableTotalChannel[1];
                        }
                        else
                        {
                            // Status line for instrument 2 setup, in the language chosen by
                            // Global.Languare.
                            switch (Global.Languare)
                            {
                                case 1: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(2)，請稍候.." }); break;
                                case 2: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(2)，请稍候.." }); break;
                                default: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(2) , Please wait.." }); break;
                            }

                            Application.DoEvents();
                            // Worker 2 handshake: request setup, resume wk2 if ThreadWorker2 is
                            // paused, then pump messages until SetupFlag leaves 1.
                            ThreadWorker2.SetupFlag = 1;
                            if (ThreadWorker2.PauseFlag == true) Global.wk2.Resume();  //執行緒Resume              
                            do { Application.DoEvents(); } while (ThreadWorker2.SetupFlag == 1);  //確認執行緒工作狀態

                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                            Application.DoEvents();
                        }

                        // Manual name snapshot for instrument 2, used if its overwrite is declined
                        // in manual mode.
                        Global.SaveManualFileNameSave[1] = Global.SaveManualFileName[1];

                        // Zero channels skips instrument 2 without creating a file. Its
                        // ScanInitOkFlag stays false from the top of the method when it is
                        // connected.
                        if (Global.ScanChannelTotalCount[1] > 0)
                        {
                            // Base folder for instrument 2, built from PersonalFilePath[1] and
                            // VendorName[1] by the same three cases as instrument 1.
                            try
                            {
                                //建立資料夾
                                if (Global.DemoTest)
                                {
                                    //demo模式
                                    Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                }
                                else
                                {
                                    if (Global.VendorName[1] == null)
                                    {
                                        //生產者名稱EEPROM讀取錯誤
                                        Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\";
                                    }
                                    else
                                    {
                                        Global.SaveFilePath[1] = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";
                                    }
                                }
                                // Missing folders are created here; an error goes to the catch
                                // below and the method continues.
                                if (!Directory.Exists(Global.SaveFilePath[1])) Directory.CreateDirectory(Global.SaveFilePath[1]);
                            }
                            catch (Exception ex_Directory)
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageBox.Show(ex_Directory.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    case 2: MessageBox.Show(ex_Directory.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    default: MessageBox.Show(ex_Directory.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            };

                            // The timestamp is copied from instrument 1, so all files from one
                            // start share the same time. If instrument 1 was not set up in this
                            // click, a fresh time is taken instead.
                            Global.SaveTimeFileName[1] = (Global.ConnectFlag[0] && Global.ScanInitOkFlag[0]) ? Global.SaveTimeFileName[0] : DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                            // The sub-file counter for instrument 2 restarts at 0.
                            Global.SaveFileSubCount[1] = 0;
                            // SaveFilePathName2 supplies the final folder used for the prompt,
                            // deletion and file opening of instrument 2.
                            Global.SaveFilePath[1] = SaveFilePathName2();
                            // Stored name, used to open the writer; the false variant on the next
                            // line only fills the text box.
                            Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                            SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
                            // Instrument 2 gets its own Yes or No prompt; the answer given for
                            // instrument 1 is not reused.
                            if (Directory.Exists(Global.SaveFilePath[1]))
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageTitle = "警告"; MessageContext = "路徑和檔案已經存在，是否應該覆蓋？"; break;
                                    case 2: MessageTitle = "警告"; MessageContext = "路径和档案已经存在，是否应该覆盖？"; break;
                                    default: MessageTitle = "Warning"; MessageContext = "The path and file already exists, should it be overwritten?"; break;
                                }
                                MyResult = MessageBox.Show(MessageContext, MessageTitle, Message_Button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                // Yes removes instrument 2's target folder with all its contents
                                // and recreates it empty.
                                if (MyResult == DialogResult.Yes)
                                {
                                    Global.SaveFileOkFlag[1] = true;
                                    Directory.Delete(Global.SaveFilePath[1], true);
                                    Directory.CreateDirectory(Global.SaveFilePath[1]);
                                }
                                else
                                {
                                    // No keeps instrument 2 from starting this click; the naming
                                    // mode decides what the text box offers next.
                                    Global.SaveFileOkFlag[1] = false;
                                    if (Global.SaveFileNameMode[1] == 0)
                                    {
                                        Global.SaveFileCount[1] = Global.SaveFileCount[1] + 1;
                                        SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
                                    }
                                    else if (Global.SaveFileNameMode[1] == 1)
                                    {
                                        // Mode 1 here reads DateTime.Now directly instead of the
                                        // shared instrument 1 timestamp, so a declined instrument
                                        // 2 offers a name with its own time.
                                        Global.SaveTimeFileName[1] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                                        Global.SaveFileName[1] = SaveFileNameExtension2(true, true, Global.SaveFileSubCount[1]);
                                        SaveFileName2TextBox.Text = SaveFileNameExtension2(false, true, Global.SaveFileSubCount[1]);
                                    }
                                    else
                                    {
                                        // Other modes restore the manual name captured at the
                                        // start of this click.
                                        SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
                                    }
                                }
                            }
                            else
                            {
                                // A new folder is accepted without a prompt.
                                Directory.CreateDirectory(Global.SaveFilePath[1]);
                                Global.SaveFileOkFlag[1] = true;
                            }

                            if (Global.SaveFileOkFlag[1])
                            {
                                // Setting ScanInitOkFlag[1] marks instrument 2 for the start pass.
                                // The instrument 3 and 4 timestamps depend only on instrument 1,
                                // not on this flag.
                                Global.ScanInitOkFlag[1] = true;

                                //設定graph2記憶體大小(筆數)
                                for (iii = 0; iii < Global.ScanChannelTotalCount[1]; iii++) ((Plot)waveformGraph2.Plots[iii]).HistoryCapacity = Global.GraphDisplayBufferSize[1];  //Plot 顯示點數Initial
                                // Truncating open of instrument 2's data file, with the name
                                // joined directly to the folder path.
                                Global.SaveFile[1] = new StreamWriter(Global.SaveFilePath[1] + Global.SaveFileName[1], false); //開啟資料檔案                                         
                                // Records the open folder, the open state and the header flag for
                                // instrument 2.
                                Global.SaveFilePathSave[1] = Global.SaveFilePath[1];
                                Global.OpenFileOkFlag[1] = true;
                                Global.SaveFileWriteHeaderFlag[1] = true;
                            }

                        }
                        else if (Global.ConnectNumber == 1)
                        {
                            // The instrument 2 zero-channel error appears only when ConnectNumber
                            // is 1.
                            switch (Global.Languare)
                            {
                                case 1: MessageBox.Show("沒有可用的掃描通道 (儀器2)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2: MessageBox.Show("没有可用的扫描信道 (仪器2)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                default: MessageBox.Show("No Scan Channel available (Instrument2)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    else if (Global.ConnectNumber == 1)
                    {
                        // The instrument 2 wait-to-stop warning also appears only with a single
                        // connection.
                        switch (Global.Languare)
                        {
                            case 1: MessageBox.Show("請等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("请等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("Please wait to stop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
            }

            // Instrument 3 repeats the sequence with index 2, ConfigureChannels3, the parsers
            // ending in 3, ThreadWorker3 and wk3, waveformGraph3 and SaveFileName3TextBox.
            if (((Global.ResourceName[2] != null && Global.ResourceNameOk[2])) || Global.DemoTest)
            {
                if (Global.ConnectFlag[2])
                {
                    // Idle check for instrument 3: not started and not waiting to stop.
                    if (!Global.ScanStartFlag[2] && !Global.ScanWaitStopFlag[2])
                    {
                        ConfigureChannels3.Enabled = false;
                        ConfigureChannels3.Enabled = true;
                        // Slot handshakes for instrument 3 on the index 2 flags, in slot order 1
                        // to 4, each spinning until its parser reports done.
                        Global.ScanSlot1ChParaPaserOkFlag[2] = false;
                        this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), new object[] { true });
                        do { } while (Global.ScanSlot1ChParaPaserOkFlag[2] == false);
                        Global.ScanSlot2ChParaPaserOkFlag[2] = false;
                        this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), new object[] { true });
                        do { } while (Global.ScanSlot2ChParaPaserOkFlag[2] == false);
                        Global.ScanSlot3ChParaPaserOkFlag[2] = false;
                        this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), new object[] { true });
                        do { } while (Global.ScanSlot3ChParaPaserOkFlag[2] == false);
                        Global.ScanSlot4ChParaPaserOkFlag[2] = false;
                        this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser3), new object[] { true });
                        do { } while (Global.ScanSlot4ChParaPaserOkFlag[2] == false);

                        // Demo total for instrument 3 from its four slot enabled-channel counts.
                        if (Global.DemoTest)
                        {
                            //demo模式
                            Global.ScanChannelTotalCount[2] = Global.ScanSlot1EnableTotalChannel[2] + Global.ScanSlot2EnableTotalChannel[2] + Global.ScanSlot3EnableTotalChannel[2] + Global.ScanSlot4EnableTotalChannel[2];
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(3)，請稍候.." }); break;
                                case 2: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(3)，请稍候.." }); break;
                                default: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(3) , Please wait.." }); break;
                            }

                            Application.DoEvents();
                            // Worker 3 handshake: SetupFlag is set to 1 before wk3 is resumed, and
                            // the UI pumps messages until the worker changes it.
                            ThreadWorker3.SetupFlag = 1;
                            if (ThreadWorker3.PauseFlag == true) Global.wk3.Resume();  //執行緒Resume                         
                            do { Application.DoEvents(); } while (ThreadWorker3.SetupFlag == 1);  //確認執行緒工作狀態

                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                            Application.DoEvents();
                        }

                        // Manual name snapshot for instrument 3.
                        Global.SaveManualFileNameSave[2] = Global.SaveManualFileName[2];

                        // Instrument 3 is prepared only with at least one enabled channel.
                        if (Global.ScanChannelTotalCount[2] > 0)
                        {
                            // Base folder for instrument 3 from PersonalFilePath[2] and
                            // VendorName[2], same three cases as instrument 1.
                            try
                            {
                                //建立資料夾
                                if (Global.DemoTest)
                                {
                                    //demo模式
                                    Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                }
                                else
                                {
                                    if (Global.VendorName[2] == null)
                                    {
                                        //生產者名稱EEPROM讀取錯誤
                                        Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\PelneTra\\DAQ-Data Logger\\";
                                    }
                                    else
                                    {
                                        Global.SaveFilePath[2] = Global.PersonalFilePath[2] + "\\" + Global.VendorName[2] + "\\DAQ-Data Logger\\";
                                    }
                                }
                                if (!Directory.Exists(Global.SaveFilePath[2])) Directory.CreateDirectory(Global.SaveFilePath[2]);
                            }
                            catch (Exception ex_Directory)
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageBox.Show(ex_Directory.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    case 2: MessageBox.Show(ex_Directory.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    default: MessageBox.Show(ex_Directory.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            };

                            // Instrument 3 shares instrument 1's timestamp only if instrument 1 is
                            // connected and set ScanInitOkFlag[0] in this click, after a Yes or a
                            // new folder. If instrument 1 was declined, skipped or unconnected,
                            // DateTime.Now is read here and may differ by some seconds.
                            Global.SaveTimeFileName[2] = (Global.ConnectFlag[0] && Global.ScanInitOkFlag[0]) ? Global.SaveTimeFileName[0] : DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                            // The sub-file counter for instrument 3 restarts at 0.
                            Global.SaveFileSubCount[2] = 0;
                            // SaveFilePathName3 supplies the final folder for instrument 3's
                            // prompt, deletion and file.
                            Global.SaveFilePath[2] = SaveFilePathName3();
                            Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                            SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
                            // Separate overwrite prompt for instrument 3, with No as the default
                            // button.
                            if (Directory.Exists(Global.SaveFilePath[2]))
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageTitle = "警告"; MessageContext = "路徑和檔案已經存在，是否應該覆蓋？"; break;
                                    case 2: MessageTitle = "警告"; MessageContext = "路径和档案已经存在，是否应该覆盖？"; break;
                                    default: MessageTitle = "Warning"; MessageContext = "The path and file already exists, should it be overwritten?"; break;
                                }
                                MyResult = MessageBox.Show(MessageContext, MessageTitle, Message_Button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                // Yes recursively deletes and recreates instrument 3's target
                                // folder.
                                if (MyResult == DialogResult.Yes)
                                {
                                    Global.SaveFileOkFlag[2] = true;
                                    Directory.Delete(Global.SaveFilePath[2], true);
                                    Directory.CreateDirectory(Global.SaveFilePath[2]);
                                }
                                else
                                {
                                    // No keeps instrument 3 from starting. Modes 0, 1 and others
                                    // update the suggested name as for instrument 1.
                                    Global.SaveFileOkFlag[2] = false;
                                    if (Global.SaveFileNameMode[2] == 0)
                                    {
                                        Global.SaveFileCount[2] = Global.SaveFileCount[2] + 1;
                                        SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
                                    }
                                    else if (Global.SaveFileNameMode[2] == 1)
                                    {
                                        // Mode 1 takes a fresh time for instrument 3, independent
                                        // of the shared timestamp.
                                        Global.SaveTimeFileName[2] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                                        Global.SaveFileName[2] = SaveFileNameExtension3(true, true, Global.SaveFileSubCount[2]);
                                        SaveFileName3TextBox.Text = SaveFileNameExtension3(false, true, Global.SaveFileSubCount[2]);
                                    }
                                    else
                                    {
                                        SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
                                    }
                                }
                            }
                            else
                            {
                                // A new folder for instrument 3 is accepted without a prompt.
                                Directory.CreateDirectory(Global.SaveFilePath[2]);
                                Global.SaveFileOkFlag[2] = true;
                            }

                            if (Global.SaveFileOkFlag[2])
                            {
                                // Marks instrument 3 for the start pass.
                                Global.ScanInitOkFlag[2] = true;

                                //設定graph3記憶體大小(筆數)
                                for (iii = 0; iii < Global.ScanChannelTotalCount[2]; iii++) ((Plot)waveformGraph3.Plots[iii]).HistoryCapacity = Global.GraphDisplayBufferSize[2];  //Plot 顯示點數Initial
                                // Opens instrument 3's data file, truncating any existing file of
                                // that name.
                                Global.SaveFile[2] = new StreamWriter(Global.SaveFilePath[2] + Global.SaveFileName[2], false); //開啟資料檔案                                         
                                Global.SaveFilePathSave[2] = Global.SaveFilePath[2];
                                // Open state and header flag for instrument 3's new file.
                                Global.OpenFileOkFlag[2] = true;
                                Global.SaveFileWriteHeaderFlag[2] = true;
                            }

                        }
                        else if (Global.ConnectNumber == 1)
                        {
                            switch (Global.Languare)
                            {
                                // Instrument 3 zero-channel error, shown only with a single
                                // connection.
                                case 1: MessageBox.Show("沒有可用的掃描通道 (儀器3)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2: MessageBox.Show("没有可用的扫描信道 (仪器3)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                default: MessageBox.Show("No Scan Channel available (Instrument3)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    else if (Global.ConnectNumber == 1)
                    {
                        switch (Global.Languare)
                        {
                            // Instrument 3 wait-to-stop warning, shown only with a single
                            // connection.
                            case 1: MessageBox.Show("請等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("请等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("Please wait to stop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                }
            }

            // Instrument 4 repeats the sequence with index 3, ConfigureChannels4, the parsers
            // ending in 4, ThreadWorker4 and wk4, waveformGraph4 and SaveFileName4TextBox.
            if (((Global.ResourceName[3] != null && Global.ResourceNameOk[3])) || Global.DemoTest)
            {
                if (Global.ConnectFlag[3])
                {
                    // Idle check for instrument 4.
                    if (!Global.ScanStartFlag[3] && !Global.ScanWaitStopFlag[3])
                    {
                        ConfigureChannels4.Enabled = false;
                        ConfigureChannels4.Enabled = true;
                        // Slot handshakes for instrument 4 on the index 3 flags, each waiting for
                        // its parser to set the flag.
                        Global.ScanSlot1ChParaPaserOkFlag[3] = false;
                        this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), new object[] { true });
                        do { } while (Global.ScanSlot1ChParaPaserOkFlag[3] == false);
                        Global.ScanSlot2ChParaPaserOkFlag[3] = false;
                        this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), new object[] { true });
                        do { } while (Global.ScanSlot2ChParaPaserOkFlag[3] == false);
                        Global.ScanSlot3ChParaPaserOkFlag[3] = false;
                        this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), new object[] { true });
                        do { } while (Global.ScanSlot3ChParaPaserOkFlag[3] == false);
                        Global.ScanSlot4ChParaPaserOkFlag[3] = false;
                        this.Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser4), new object[] { true });
                        do { } while (Global.ScanSlot4ChParaPaserOkFlag[3] == false);

                        // Demo total for instrument 4 from its four slot counts.
                        if (Global.DemoTest)
                        {
                            //demo模式
                            Global.ScanChannelTotalCount[3] = Global.ScanSlot1EnableTotalChannel[3] + Global.ScanSlot2EnableTotalChannel[3] + Global.ScanSlot3EnableTotalChannel[3] + Global.ScanSlot4EnableTotalChannel[3];
                        }
                        else
                        {
                            switch (Global.Languare)
                            {
                                case 1: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "參數設定中(4)，請稍候.." }); break;
                                case 2: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "参数设定中(4)，请稍候.." }); break;
                                default: this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { "Parameter Setup(4) , Please wait.." }); break;
                            }

                            Application.DoEvents();
                            // Worker 4 handshake: request, resume wk4 if paused, then wait with
                            // message pumping until SetupFlag leaves 1.
                            ThreadWorker4.SetupFlag = 1;
                            if (ThreadWorker4.PauseFlag == true) Global.wk4.Resume();  //執行緒Resume                             
                            do { Application.DoEvents(); } while (ThreadWorker4.SetupFlag == 1);  //確認執行緒工作狀態

                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), new object[] { " " });
                            Application.DoEvents();
                        }

                        // Manual name snapshot for instrument 4.
                        Global.SaveManualFileNameSave[3] = Global.SaveManualFileName[3];

                        // Instrument 4 is prepared only with at least one enabled channel.
                        if (Global.ScanChannelTotalCount[3] > 0)
                        {
                            // Base folder for instrument 4 from PersonalFilePath[3] and
                            // VendorName[3].
                            try
                            {
                                //建立資料夾
                                if (Global.DemoTest)
                                {
                                    //demo模式
                                    Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                                }
                                else
                                {
                                    if (Global.VendorName[3] == null)
                                    {
                                        //生產者名稱EEPROM讀取錯誤
                                        Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\PelneTra\\DAQ-Data Logger\\";
                                    }
                                    else
                                    {
                                        Global.SaveFilePath[3] = Global.PersonalFilePath[3] + "\\" + Global.VendorName[3] + "\\DAQ-Data Logger\\";
                                    }
                                }
                                if (!Directory.Exists(Global.SaveFilePath[3])) Directory.CreateDirectory(Global.SaveFilePath[3]);
                            }
                            catch (Exception ex_Directory)
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageBox.Show(ex_Directory.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    case 2: MessageBox.Show(ex_Directory.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                    default: MessageBox.Show(ex_Directory.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                }
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                            };

                            // Like instruments 2 and 3, instrument 4 depends only on instrument 1
                            // for its timestamp. Instruments 2 and 3 never feed it, so if
                            // instrument 1 did not open a file this click, each later instrument
                            // reads the clock on its own.
                            Global.SaveTimeFileName[3] = (Global.ConnectFlag[0] && Global.ScanInitOkFlag[0]) ? Global.SaveTimeFileName[0] : DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                            // The sub-file counter for instrument 4 restarts at 0.
                            Global.SaveFileSubCount[3] = 0;
                            // SaveFilePathName4 supplies the final folder for instrument 4.
                            Global.SaveFilePath[3] = SaveFilePathName4();
                            Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                            SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
                            // Overwrite prompt for instrument 4, with No as the default button.
                            if (Directory.Exists(Global.SaveFilePath[3]))
                            {
                                switch (Global.Languare)
                                {
                                    case 1: MessageTitle = "警告"; MessageContext = "路徑和檔案已經存在，是否應該覆蓋？"; break;
                                    case 2: MessageTitle = "警告"; MessageContext = "路径和档案已经存在，是否应该覆盖？"; break;
                                    default: MessageTitle = "Warning"; MessageContext = "The path and file already exists, should it be overwritten?"; break;
                                }
                                MyResult = MessageBox.Show(MessageContext, MessageTitle, Message_Button, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                                // Yes recursively deletes and recreates instrument 4's target
                                // folder.
                                if (MyResult == DialogResult.Yes)
                                {
                                    Global.SaveFileOkFlag[3] = true;
                                    Directory.Delete(Global.SaveFilePath[3], true);
                                    Directory.CreateDirectory(Global.SaveFilePath[3]);
                                }
                                else
                                {
                                    // No keeps instrument 4 from starting and updates the
                                    // suggested name by naming mode.
                                    Global.SaveFileOkFlag[3] = false;
                                    if (Global.SaveFileNameMode[3] == 0)
                                    {
                                        Global.SaveFileCount[3] = Global.SaveFileCount[3] + 1;
                                        SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
                                    }
                                    else if (Global.SaveFileNameMode[3] == 1)
                                    {
                                        // Mode 1 takes a fresh time for instrument 4.
                                        Global.SaveTimeFileName[3] = DateTime.Now.ToString("yyyyMMdd HH-mm-ss", new CultureInfo("en-US"));
                                        Global.SaveFileName[3] = SaveFileNameExtension4(true, true, Global.SaveFileSubCount[3]);
                                        SaveFileName4TextBox.Text = SaveFileNameExtension4(false, true, Global.SaveFileSubCount[3]);
                                    }
                                    else
                                    {
                                        SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
                                    }
                                }
                            }
                            else
                            {
                                // A new folder for instrument 4 is accepted without a prompt.
                                Directory.CreateDirectory(Global.SaveFilePath[3]);
                                Global.SaveFileOkFlag[3] = true;
                            }

                            if (Global.SaveFileOkFlag[3])
                            {
                                // Marks instrument 4 for the start pass.
                                Global.ScanInitOkFlag[3] = true;
                                //設定graph4記憶體大小(筆數)
                                for (iii = 0; iii < Global.ScanChannelTotalCount[3]; iii++) ((Plot)waveformGraph4.Plots[iii]).HistoryCapacity = Global.GraphDisplayBufferSize[3];  //Plot 顯示點數Initial
                                // Opens instrument 4's data file with append false.
                                Global.SaveFile[3] = new StreamWriter(Global.SaveFilePath[3] + Global.SaveFileName[3], false); //開啟資料檔案                                         
                                Global.SaveFilePathSave[3] = Global.SaveFilePath[3];
                                // Open state and header flag for instrument 4.
                                Global.OpenFileOkFlag[3] = true;
                                Global.SaveFileWriteHeaderFlag[3] = true;
                            }
                        }
                        else if (Global.ConnectNumber == 1)
                        {
                            switch (Global.Languare)
                            {
                                // Instrument 4 zero-channel error, shown only with a single
                                // connection.
                                case 1: MessageBox.Show("沒有可用的掃描通道 (儀器4)", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2: MessageBox.Show("没有可用的扫描信道 (仪器4)", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                default: MessageBox.Show("No Scan Channel available (Instrument4)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                    }
                    else if (Global.ConnectNumber == 1)
                    {
                        switch (Global.Languare)
                        {
                            // Instrument 4 wait-to-stop warning, shown only with a single
                            // connection.
                            case 1: MessageBox.Show("請等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("请等待停止", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            default: MessageBox.Show("Please wait to stop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });

                    }
                }
            }

            // Start pass, reached only after all four instruments are prepared and every prompt
            // answered. ScanStartModeFlag is reset to 0, and ScanStartAllFlag stays false while
            // jobs are being queued.
            Global.ScanStartModeFlag = 0;
            Global.ScanStartAllFlag = false;
            // Instrument 1 starts only if ScanInitOkFlag[0] is set; after a connected setup in
            // this click, that means its data file was opened. The flags for each mode are written
            // before QueueUserWorkItem, so StartJob1 finds them in place when a pool thread runs
            // it. The state argument is always 1.
            if (Global.ScanInitOkFlag[0])
            {
                // DataLogStartMode picks the flag pattern. Mode 0 clears both the wait flag and
                // the external trigger flag, modes 1 and 3 set both, and mode 2 sets only the wait
                // flag. Every mode sets ScanStartFlag and clears ScanWaitStopFlag and
                // ScanStopFlag. A value outside 0 to 3 queues no job while the file opened above
                // stays open, and ScanStartFlag stays false.
                if (Global.DataLogStartMode[0] == 0)//開始定時
                {
                    Global.DataLogWaitStartFlag[0] = false;
                    // With ScanStartFlag[0] true, the idle check at the top of this method skips
                    // instrument 1 on later clicks.
                    Global.ScanStartFlag[0] = true;
                    Global.ScanWaitStopFlag[0] = false;
                    Global.ScanStopFlag[0] = false;
                    Global.DataLogExtTrigger[0] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                }
                else if (Global.DataLogStartMode[0] == 1)//開始延遲
                {
                    // Mode 1 raises the wait flag and the external trigger flag, the same pattern
                    // as mode 3.
                    Global.DataLogWaitStartFlag[0] = true;
                    Global.ScanStartFlag[0] = true;
                    Global.ScanWaitStopFlag[0] = false;
                    Global.ScanStopFlag[0] = false;
                    Global.DataLogExtTrigger[0] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                }
                else if (Global.DataLogStartMode[0] == 2)//開始定時
                {
                    // Mode 2 raises the wait flag but leaves the external trigger flag false.
                    Global.DataLogWaitStartFlag[0] = true;
                    Global.ScanStartFlag[0] = true;
                    Global.ScanWaitStopFlag[0] = false;
                    Global.ScanStopFlag[0] = false;
                    Global.DataLogExtTrigger[0] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                }
                else if (Global.DataLogStartMode[0] == 3)//外部觸發開始
                {
                    // Mode 3 raises both the wait flag and the external trigger flag.
                    Global.DataLogWaitStartFlag[0] = true;
                    Global.ScanStartFlag[0] = true;
                    Global.ScanWaitStopFlag[0] = false;
                    Global.ScanStopFlag[0] = false;
                    Global.DataLogExtTrigger[0] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob1), 1);
                }
            }
            // Instrument 2 uses the same mode table and queues StartJob2. It does not depend on
            // whether instrument 1 started.
            if (Global.ScanInitOkFlag[1])
            {
                if (Global.DataLogStartMode[1] == 0)//開始定時
                {
                    // Mode 0 for instrument 2: no wait and no external trigger flag.
                    Global.DataLogWaitStartFlag[1] = false;
                    Global.ScanStartFlag[1] = true;
                    Global.ScanWaitStopFlag[1] = false;
                    Global.ScanStopFlag[1] = false;
                    Global.DataLogExtTrigger[1] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob2), 1);
                }
                else if (Global.DataLogStartMode[1] == 1)//開始延遲
                {
                    Global.DataLogWaitStartFlag[1] = true;
                    Global.ScanStartFlag[1] = true;
                    Global.ScanWaitStopFlag[1] = false;
                    Global.ScanStopFlag[1] = false;
                    Global.DataLogExtTrigger[1] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob2), 1);
                }
                else if (Global.DataLogStartMode[1] == 2)//開始定時
                {
                    Global.DataLogWaitStartFlag[1] = true;
                    Global.ScanStartFlag[1] = true;
                    Global.ScanWaitStopFlag[1] = false;
                    Global.ScanStopFlag[1] = false;
                    Global.DataLogExtTrigger[1] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob2), 1);
                }
                else if (Global.DataLogStartMode[1] == 3)//外部觸發開始
                {
                    Global.DataLogWaitStartFlag[1] = true;
                    Global.ScanStartFlag[1] = true;
                    Global.ScanWaitStopFlag[1] = false;
                    Global.ScanStopFlag[1] = false;
                    Global.DataLogExtTrigger[1] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob2), 1);
                }
            }
            // Instrument 3 uses the same mode table and queues StartJob3 when its ScanInitOkFlag
            // is set.
            if (Global.ScanInitOkFlag[2])
            {
                if (Global.DataLogStartMode[2] == 0)//開始定時
                {
                    Global.DataLogWaitStartFlag[2] = false;
                    Global.ScanStartFlag[2] = true;
                    Global.ScanWaitStopFlag[2] = false;
                    Global.ScanStopFlag[2] = false;
                    Global.DataLogExtTrigger[2] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob3), 1);
                }
                else if (Global.DataLogStartMode[2] == 1)//開始延遲
                {
                    Global.DataLogWaitStartFlag[2] = true;
                    Global.ScanStartFlag[2] = true;
                    Global.ScanWaitStopFlag[2] = false;
                    Global.ScanStopFlag[2] = false;
                    Global.DataLogExtTrigger[2] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob3), 1);
                }
                else if (Global.DataLogStartMode[2] == 2)//開始定時
                {
                    Global.DataLogWaitStartFlag[2] = true;
                    Global.ScanStartFlag[2] = true;
                    Global.ScanWaitStopFlag[2] = false;
                    Global.ScanStopFlag[2] = false;
                    Global.DataLogExtTrigger[2] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob3), 1);
                }
                else if (Global.DataLogStartMode[2] == 3)//外部觸發開始
                {
                    Global.DataLogWaitStartFlag[2] = true;
                    Global.ScanStartFlag[2] = true;
                    Global.ScanWaitStopFlag[2] = false;
                    Global.ScanStopFlag[2] = false;
                    Global.DataLogExtTrigger[2] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob3), 1);
                }
            }
            // Instrument 4 uses the same mode table and queues StartJob4 when its ScanInitOkFlag
            // is set.
            if (Global.ScanInitOkFlag[3])
            {
                if (Global.DataLogStartMode[3] == 0)//開始定時
                {
                    Global.DataLogWaitStartFlag[3] = false;
                    Global.ScanStartFlag[3] = true;
                    Global.ScanWaitStopFlag[3] = false;
                    Global.ScanStopFlag[3] = false;
                    Global.DataLogExtTrigger[3] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob4), 1);
                }
                else if (Global.DataLogStartMode[3] == 1)//開始延遲
                {
                    Global.DataLogWaitStartFlag[3] = true;
                    Global.ScanStartFlag[3] = true;
                    Global.ScanWaitStopFlag[3] = false;
                    Global.ScanStopFlag[3] = false;
                    Global.DataLogExtTrigger[3] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob4), 1);
                }
                else if (Global.DataLogStartMode[3] == 2)//開始定時
                {
                    Global.DataLogWaitStartFlag[3] = true;
                    Global.ScanStartFlag[3] = true;
                    Global.ScanWaitStopFlag[3] = false;
                    Global.ScanStopFlag[3] = false;
                    Global.DataLogExtTrigger[3] = false;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob4), 1);
                }
                else if (Global.DataLogStartMode[3] == 3)//外部觸發開始
                {
                    Global.DataLogWaitStartFlag[3] = true;
                    Global.ScanStartFlag[3] = true;
                    Global.ScanWaitStopFlag[3] = false;
                    Global.ScanStopFlag[3] = false;
                    Global.DataLogExtTrigger[3] = true;
                    ThreadPool.QueueUserWorkItem(new WaitCallback(StartJob4), 1);
                }
            }
            // Raised once every ready instrument has its job queued; queued jobs may already be
            // running by this point.
            Global.ScanStartAllFlag = true;
            // Clears the start button flags raised at the top, ending the span in which they
            // mirror ConnectFlag.
            Global.ScanStartButtonFlag[0] = false;
            Global.ScanStartButtonFlag[1] = false;
            Global.ScanStartButtonFlag[2] = false;
            Global.ScanStartButtonFlag[3] = false;
        }
    }
}
