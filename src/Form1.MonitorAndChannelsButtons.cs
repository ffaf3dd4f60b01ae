/*
 * Carries a change of channel on the monitor 2, 3 and 4 combo boxes into the shared Global arrays.
 * Slot 1 of those arrays is monitor 2, slot 2 is monitor 3 and slot 3 is monitor 4. When that
 * monitor's worker thread has started, demo mode is off and no scan is running, the handler sets
 * the worker's SetupFlag to a setup request. It then pumps UI messages until the worker moves the
 * flag off that value. If a full parameter send is pending, request 1 is sent and waited out
 * before request 2. The file also opens the About and ChannelChoose dialogs and sets the localized
 * headers on two scan-data grids each time they paint.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        private void HisTotalCountLabel_Click(object sender, EventArgs e)
        {

        }

        //======================= Monitor-2 Channel Select ComboBox_SelectedIndexChanged =======================
        private void Monitor2ChanneltoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Raises the change and setup flags for monitor 2 (slot 1) and restarts its read
            // interval count from 0. The setup flag is lowered only on the handler's last line, so
            // it covers the whole worker handoff, including the waits.
            Global.ScanMonitorChangeFlag[1] = true;
            Global.ScanMonitorChannelSetupFlag[1] = true;
            Global.ScanMonitorReadIntervalCount[1] = 0;

            // Which path runs depends on the item's text, not its index. Each item must be "OFF"
            // or an integer string, because the else branch passes the text to Convert.ToInt32.
            Global.ScanMonitorChannelSelectIndex[1] = Monitor2ChanneltoolStripComboBox.SelectedIndex;
            Global.ScanMonitorChannelString[1] = Monitor2ChanneltoolStripComboBox.Items[Global.ScanMonitorChannelSelectIndex[1]].ToString();
            // In the OFF path, channel 0 stands for "off" and the monitor's value string is
            // cleared. ScanParameterSendFlag is set so that the next time a real channel is
            // chosen, a full parameter send (SetupFlag 1) runs before the monitor setup.
            if (Global.ScanMonitorChannelString[1] == "OFF")
            {
                Global.ScanMonitorChannel[1] = 0;
                Global.ScanMonitorValueString[1] = null;
                if (Global.ScanMonitorEnableFlag[1]) Global.ScanMonitorEnableFlag[1] = false;
                Global.ScanParameterSendFlag[1] = true;

                // Hands off to the worker only when the channel differs from the last one set up
                // (Save), demo mode is off, ThreadWorker2 has started and no scan is running on
                // this monitor. Example: with Save = 5, choosing OFF gives 0 ≠ 5, so setup runs.
                // Choosing OFF again gives 0 == 0, so it is skipped.
                if ((Global.ScanMonitorChannel[1] != Global.ScanMonitorChannelSave[1]) && !Global.DemoTest && ThreadWorker2.StartFlag && !Global.ScanStartFlag[1])
                {
                    // Save is updated before the handoff, so choosing OFF again does not start a
                    // second setup.
                    Global.ScanMonitorChannelSave[1] = Global.ScanMonitorChannel[1];
                    // Languare 1 shows the Traditional Chinese status text, 2 shows Simplified
                    // Chinese, and any other value shows English.
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(2)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(2)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(2) , Please wait..");
                            break;
                    }
                    // Lets the status text paint before the handler enters its wait loop.
                    System.Windows.Forms.Application.DoEvents();
                    // Request 2 is the monitor channel setup. A paused worker is resumed so it can
                    // pick up the request; otherwise the loop below would never see the flag
                    // change.
                    ThreadWorker2.SetupFlag = 2; // Monitor Channel Setup
                    if (ThreadWorker2.PauseFlag)
                        Global.wk2.Resume(); // Working thread Resume run
                    // Only the worker thread ends this loop, by changing SetupFlag. The loop has
                    // no timeout, so the handler stays here, pumping messages, until the worker
                    // responds.
                    while (ThreadWorker2.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    // A single space clears the status text once the worker has finished.
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                // In the numeric path, the monitor is enabled again if an earlier OFF selection
                // had disabled it.
                if (Global.ScanMonitorEnableFlag[1] == false) Global.ScanMonitorEnableFlag[1] = true;

                // Slot parameters are re-parsed only while no scan is running on this monitor.
                // During a scan the existing parsed values and their Save copies are left as they
                // are.
                if (!Global.ScanStartFlag[1])
                {
                    // Each parse has the same three steps: clear the OK flag, Invoke the monitor-2
                    // parser with true, then spin until the parser sets the flag. The order is
                    // slot 1, then 2, then 3. Slot 4 is not re-parsed here.
                    Global.ScanSlot1ChParaPaserOkFlag[1] = false;
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), true);
                    do { } while (!Global.ScanSlot1ChParaPaserOkFlag[1]);
                    Global.ScanSlot2ChParaPaserOkFlag[1] = false;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);
                    do { } while (!Global.ScanSlot2ChParaPaserOkFlag[1]);
                    Global.ScanSlot3ChParaPaserOkFlag[1] = false;
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), true);
                    do { } while (!Global.ScanSlot3ChParaPaserOkFlag[1]);

                    // With no full send pending, ScanParameterChangeDetectHandle2 handles the
                    // freshly parsed values. With a send pending, the current values are copied to
                    // the Save arrays instead, so they become the reference for the send that
                    // follows.
                    if (!Global.ScanParameterSendFlag[1])
                    {
                        ScanParameterChangeDetectHandle2() ;

                    }
                    else
                    {
                        // Copies each slot's parameters up to that slot's channel count for
                        // monitor index 1; a count of 0 copies nothing. Slot 4's copy uses
                        // whatever ScanSlot4ChannelParameter already holds.
                        for (int ch = 0; ch < Global.ScanSlot1TotalChannel[1]; ch++)
                            Global.ScanSlot1ChannelParameterSave[1, ch] = Global.ScanSlot1ChannelParameter[1, ch];
                        for (int ch = 0; ch < Global.ScanSlot2TotalChannel[1]; ch++)
                            Global.ScanSlot2ChannelParameterSave[1, ch] = Global.ScanSlot2ChannelParameter[1, ch];
                        for (int ch = 0; ch < Global.ScanSlot3TotalChannel[1]; ch++)
                            Global.ScanSlot3ChannelParameterSave[1, ch] = Global.ScanSlot3ChannelParameter[1, ch];
                        for (int ch = 0; ch < Global.ScanSlot4TotalChannel[1]; ch++)
                            Global.ScanSlot4ChannelParameterSave[1, ch] = Global.ScanSlot4ChannelParameter[1, ch];
                    }
                }
                // ============ Monitor-2 Parameter Setup ============
                Global.ScanMonitorChannel[1] = Convert.ToInt32(Global.ScanMonitorChannelString[1]);
                // Same gate as the OFF path, but compared against the parsed channel number.
                // Example: after OFF, Save is 0. Choosing "3" gives 3 ≠ 0, so with
                // ScanParameterSendFlag still set, setup request 1 runs and then request 2.
                if ((Global.ScanMonitorChannel[1] != Global.ScanMonitorChannelSave[1]) && !Global.DemoTest && ThreadWorker2.StartFlag && !Global.ScanStartFlag[1])
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(2)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(2)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(2) , Please wait..");
                            break;
                    }
                    // Lets the status text paint before the blocking handoff starts.
                    System.Windows.Forms.Application.DoEvents();
                    // Save records the channel before the worker runs, so a repeat selection of
                    // the same channel skips setup.
                    Global.ScanMonitorChannelSave[1] = Global.ScanMonitorChannel[1];
                    // When a full send is pending, request 1 runs first and must finish before the
                    // monitor setup. Clearing the send flag afterwards means later channel changes
                    // go straight to request 2.
                    if (Global.ScanParameterSendFlag[1])
                    {
                        ThreadWorker2.SetupFlag = 1;
                        if (ThreadWorker2.PauseFlag)
                            Global.wk2.Resume();
                        while (ThreadWorker2.SetupFlag == 1)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        };
                        Global.ScanParameterSendFlag[1] = false;
                        // Waits 50 ms between the worker lowering request 1 and this handler
                        // raising request 2.
                        System.Threading.Thread.Sleep(50);
                    }
                    // Monitor channel setup for the new channel. It is reached whether or not
                    // request 1 ran first.
                    ThreadWorker2.SetupFlag = 2;
                    if (ThreadWorker2.PauseFlag)
                        Global.wk2.Resume();
                    while (ThreadWorker2.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    // Clears the status text once the worker has left request 2.
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Lowered on every path, including when the gate skipped the worker handoff.
            Global.ScanMonitorChannelSetupFlag[1] = false;
        }

        //======================= Monitor-3 Channel Select ComboBox_SelectedIndexChanged =======================
        private void Monitor3ChanneltoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Monitor 3 uses the same sequence as monitor 2, on array slot 2 with ThreadWorker3
            // and wk3. Change and setup flags are raised, and the read interval count is reset to
            // 0.
            Global.ScanMonitorChangeFlag[2] = true;
            Global.ScanMonitorChannelSetupFlag[2] = true;
            Global.ScanMonitorReadIntervalCount[2] = 0;

            Global.ScanMonitorChannelSelectIndex[2] = Monitor3ChanneltoolStripComboBox.SelectedIndex;
            // The item text must be "OFF" or an integer string, because non-OFF text goes to
            // Convert.ToInt32 below.
            Global.ScanMonitorChannelString[2] = Monitor3ChanneltoolStripComboBox.Items[Global.ScanMonitorChannelSelectIndex[2]].ToString();
            // In the OFF path, channel 0 and a null value string are set, the monitor is disabled,
            // and a full parameter send is queued for the next real channel.
            if (Global.ScanMonitorChannelString[2] == "OFF")
            {
                Global.ScanMonitorChannel[2] = 0;
                Global.ScanMonitorValueString[2] = null;
                if (Global.ScanMonitorEnableFlag[2]) Global.ScanMonitorEnableFlag[2] = false;
                Global.ScanParameterSendFlag[2] = true;

                // Handoff happens only on a channel change with demo mode off, ThreadWorker3
                // started and no scan running on slot 2. Save is updated first so a repeat OFF
                // does nothing.
                if ((Global.ScanMonitorChannel[2] != Global.ScanMonitorChannelSave[2]) && !Global.DemoTest && ThreadWorker3.StartFlag && !Global.ScanStartFlag[2])
                {
                    Global.ScanMonitorChannelSave[2] = Global.ScanMonitorChannel[2];
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(3)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(3)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(3) , Please wait..");
                            break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // Request 2 on ThreadWorker3, with the same resume-if-paused and
                    // message-pumping wait as monitor 2.
                    ThreadWorker3.SetupFlag = 2; // Monitor Channel Setup
                    if (ThreadWorker3.PauseFlag)
                        Global.wk3.Resume(); // Working thread Resume run
                    while (ThreadWorker3.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                if (Global.ScanMonitorEnableFlag[2] == false) Global.ScanMonitorEnableFlag[2] = true;

                // Re-parses only while no scan is running on slot 2. Each parser is Invoked with
                // true and then spun on until it sets its own OK flag.
                if (!Global.ScanStartFlag[2])
                {
                    Global.ScanSlot1ChParaPaserOkFlag[2] = false;
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), true);
                    do { } while (!Global.ScanSlot1ChParaPaserOkFlag[2]);
                    Global.ScanSlot2ChParaPaserOkFlag[2] = false;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), true);
                    do { } while (!Global.ScanSlot2ChParaPaserOkFlag[2]);
                    Global.ScanSlot3ChParaPaserOkFlag[2] = false;
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), true);
                    do { } while (!Global.ScanSlot3ChParaPaserOkFlag[2]);

                    // Delegates to ScanParameterChangeDetectHandle3 unless a full send is pending.
                    // In that case the current slot 1–4 parameters become the Save baseline.
                    if (!Global.ScanParameterSendFlag[2])
                    {
                        ScanParameterChangeDetectHandle3();

                    }
                    else
                    {
                        // Each copy loop is bounded by that slot's channel count for slot 2, so a
                        // slot with no channels copies nothing.
                        for (int ch = 0; ch < Global.ScanSlot1TotalChannel[2]; ch++)
                            Global.ScanSlot1ChannelParameterSave[2, ch] = Global.ScanSlot1ChannelParameter[2, ch];
                        for (int ch = 0; ch < Global.ScanSlot2TotalChannel[2]; ch++)
                            Global.ScanSlot2ChannelParameterSave[2, ch] = Global.ScanSlot2ChannelParameter[2, ch];
                        for (int ch = 0; ch < Global.ScanSlot3TotalChannel[2]; ch++)
                            Global.ScanSlot3ChannelParameterSave[2, ch] = Global.ScanSlot3ChannelParameter[2, ch];
                        for (int ch = 0; ch < Global.ScanSlot4TotalChannel[2]; ch++)
                            Global.ScanSlot4ChannelParameterSave[2, ch] = Global.ScanSlot4ChannelParameter[2, ch];
                    }
                }

                // ============ Monitor-3 Parameter Setup ============
                Global.ScanMonitorChannel[2] = Convert.ToInt32(Global.ScanMonitorChannelString[2]);
                // The gate uses the parsed channel number. Example: after OFF (Save 0), choosing
                // "7" passes, and with ScanParameterSendFlag set, request 1 runs and then request
                // 2.
                if ((Global.ScanMonitorChannel[2] != Global.ScanMonitorChannelSave[2]) && !Global.DemoTest && ThreadWorker3.StartFlag && !Global.ScanStartFlag[2])
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(3)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(3)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(3) , Please wait..");
                            break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    Global.ScanMonitorChannelSave[2] = Global.ScanMonitorChannel[2];
                    // Request 1 must finish, the send flag is cleared and a 50 ms pause follows
                    // before request 2 on ThreadWorker3.
                    if (Global.ScanParameterSendFlag[2])
                    {
                        ThreadWorker3.SetupFlag = 1;
                        if (ThreadWorker3.PauseFlag)
                            Global.wk3.Resume();
                        while (ThreadWorker3.SetupFlag == 1)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        };
                        Global.ScanParameterSendFlag[2] = false;
                        System.Threading.Thread.Sleep(50);
                    }
                    ThreadWorker3.SetupFlag = 2;
                    if (ThreadWorker3.PauseFlag)
                        Global.wk3.Resume();
                    while (ThreadWorker3.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Lowered after every path for monitor 3, whether or not the worker was involved.
            Global.ScanMonitorChannelSetupFlag[2] = false;
        }

        //======================= Monitor-4 Channel Select ComboBox_SelectedIndexChanged =======================
        private void Monitor4ChanneltoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Monitor 4 repeats the same steps on array slot 3 with ThreadWorker4 and wk4. The
            // flags are raised and the read interval count is reset to 0.
            Global.ScanMonitorChangeFlag[3] = true;
            Global.ScanMonitorChannelSetupFlag[3] = true;
            Global.ScanMonitorReadIntervalCount[3] = 0;

            Global.ScanMonitorChannelSelectIndex[3] = Monitor4ChanneltoolStripComboBox.SelectedIndex;
            // The item text decides the path. Non-OFF text must parse as an integer for the
            // Convert.ToInt32 call below.
            Global.ScanMonitorChannelString[3] = Monitor4ChanneltoolStripComboBox.Items[Global.ScanMonitorChannelSelectIndex[3]].ToString();
            // In the OFF path, channel 0, a null value string and a disabled monitor are set, and
            // a full send is queued for when a channel is chosen again.
            if (Global.ScanMonitorChannelString[3] == "OFF")
            {
                Global.ScanMonitorChannel[3] = 0;
                Global.ScanMonitorValueString[3] = null;
                if (Global.ScanMonitorEnableFlag[3]) Global.ScanMonitorEnableFlag[3] = false;
                Global.ScanParameterSendFlag[3] = true;

                // The worker is involved only on a real change while ThreadWorker4 runs, demo mode
                // is off and no scan is active on slot 3.
                if ((Global.ScanMonitorChannel[3] != Global.ScanMonitorChannelSave[3]) && !Global.DemoTest && ThreadWorker4.StartFlag && !Global.ScanStartFlag[3])
                {
                    Global.ScanMonitorChannelSave[3] = Global.ScanMonitorChannel[3];
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(4)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(4)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(4) , Please wait..");
                            break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    // Request 2 on ThreadWorker4. The worker is resumed if paused, and the UI
                    // pumps messages until the worker changes the flag.
                    ThreadWorker4.SetupFlag = 2; // Monitor Channel Setup
                    if (ThreadWorker4.PauseFlag)
                        Global.wk4.Resume(); // Working thread Resume run
                    while (ThreadWorker4.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            else
            {
                if (Global.ScanMonitorEnableFlag[3] == false) Global.ScanMonitorEnableFlag[3] = true;

                // Re-parses slots 1–3 in order, each spun on until its OK flag is set, but only
                // while slot 3 has no scan running.
                if (!Global.ScanStartFlag[3])
                {
                    Global.ScanSlot1ChParaPaserOkFlag[3] = false;
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), true);
                    do { } while (!Global.ScanSlot1ChParaPaserOkFlag[3]);
                    Global.ScanSlot2ChParaPaserOkFlag[3] = false;
                    this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), true);
                    do { } while (!Global.ScanSlot2ChParaPaserOkFlag[3]);
                    Global.ScanSlot3ChParaPaserOkFlag[3] = false;
                    this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), true);
                    do { } while (!Global.ScanSlot3ChParaPaserOkFlag[3]);

                    // Delegates to ScanParameterChangeDetectHandle4 unless a full send is pending.
                    // In that case the Save arrays take a copy of the current parameters.
                    if (!Global.ScanParameterSendFlag[3])
                    {
                        ScanParameterChangeDetectHandle4();

                    }
                    else
                    {
                        for (int ch = 0; ch < Global.ScanSlot1TotalChannel[3]; ch++)
                            Global.ScanSlot1ChannelParameterSave[3, ch] = Global.ScanSlot1ChannelParameter[3, ch];
                        for (int ch = 0; ch < Global.ScanSlot2TotalChannel[3]; ch++)
                            Global.ScanSlot2ChannelParameterSave[3, ch] = Global.ScanSlot2ChannelParameter[3, ch];
                        for (int ch = 0; ch < Global.ScanSlot3TotalChannel[3]; ch++)
                            Global.ScanSlot3ChannelParameterSave[3, ch] = Global.ScanSlot3ChannelParameter[3, ch];
                        for (int ch = 0; ch < Global.ScanSlot4TotalChannel[3]; ch++)
                            Global.ScanSlot4ChannelParameterSave[3, ch] = Global.ScanSlot4ChannelParameter[3, ch];
                    }
                }

                // ============ Monitor-4 Parameter Setup ============
                Global.ScanMonitorChannel[3] = Convert.ToInt32(Global.ScanMonitorChannelString[3]);
                // The gate uses the parsed channel. A pending send makes request 1 run before
                // request 2, as for the other monitors.
                if ((Global.ScanMonitorChannel[3] != Global.ScanMonitorChannelSave[3]) && !Global.DemoTest && ThreadWorker4.StartFlag && !Global.ScanStartFlag[3])
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "參數設定中(4)，請稍候..");
                            break;
                        case 2:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "参数设定中(4)，请稍候..");
                            break;
                        default:
                            this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), "Parameter Setup(4) , Please wait..");
                            break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    Global.ScanMonitorChannelSave[3] = Global.ScanMonitorChannel[3];
                    // Request 1 runs, then the send flag is cleared and a 50 ms pause follows, so
                    // request 2 starts only after the full send is done.
                    if (Global.ScanParameterSendFlag[3])
                    {
                        ThreadWorker4.SetupFlag = 1;
                        if (ThreadWorker4.PauseFlag)
                            Global.wk4.Resume();
                        while (ThreadWorker4.SetupFlag == 1)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        };
                        Global.ScanParameterSendFlag[3] = false;
                        System.Threading.Thread.Sleep(50);
                    }
                    ThreadWorker4.SetupFlag = 2;
                    if (ThreadWorker4.PauseFlag)
                        Global.wk4.Resume();
                    while (ThreadWorker4.SetupFlag == 2)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    };
                    this.Invoke(new UpdateStatusStringHandler(UpdateStatusString), " ");
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // Lowered on every path for monitor 4.
            Global.ScanMonitorChannelSetupFlag[3] = false;
        }

        private void toolStripLabel1_Click(object sender, EventArgs e)
        {

        }

        private void abortToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The using block disposes the About dialog as soon as its modal display returns.
            using (DAQ_Data_Logger.About dlg = new DAQ_Data_Logger.About())
            {
                dlg.ShowDialog(this);
            }
        }

        private void toolStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void Channels1Button_Click(object sender, EventArgs e)
        {
            // Sets entry 0 of ChannelChooseFlag to 0 before opening the shared ChannelChoose
            // dialog; each Channels button writes only its own index, 0 to 3. Dispose is called
            // explicitly because a form shown with ShowDialog is not disposed when it closes.
            Global.ChannelChooseFlag[0] = 0;
            DAQ_Data_Logger.ChannelChoose dlg = new DAQ_Data_Logger.ChannelChoose();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void Channels2Button_Click(object sender, EventArgs e)
        {
            // Writes index 1 of ChannelChooseFlag, then opens ChannelChoose modally and disposes
            // it afterwards.
            Global.ChannelChooseFlag[1] = 0;
            DAQ_Data_Logger.ChannelChoose dlg = new DAQ_Data_Logger.ChannelChoose();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void Channels3Button_Click(object sender, EventArgs e)
        {
            // Writes index 2, then opens and disposes the dialog the same way.
            Global.ChannelChooseFlag[2] = 0;
            DAQ_Data_Logger.ChannelChoose dlg = new DAQ_Data_Logger.ChannelChoose();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void Channels4Button_Click(object sender, EventArgs e)
        {
            // Writes index 3, then opens and disposes the dialog the same way.
            Global.ChannelChooseFlag[3] = 0;
            DAQ_Data_Logger.ChannelChoose dlg = new DAQ_Data_Logger.ChannelChoose();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void waveformGraph1_PlotDataChanged(object sender, NationalInstruments.UI.XYPlotDataChangedEventArgs e)
        {

        }

        private void ScanEndAtTimeRadioButton_CheckedChanged_1(object sender, EventArgs e)
        {

        }

        private void Slot1dataGridView_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            if (Global.ScanSlot1TotalChannel[0] > 0)
            {
                int tr = Slot1dataGridView1.RowCount, tc = Global.ScanSlot1TotalChannel[0];
            }
        }

        private void waveformGraph1_XAxesChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {

        }

        /// <summary>
        /// Sets the header font and text again on every paint, so a change to Global.Languare shows
        /// at the next repaint. The grid needs at least ten columns, because indexes 0 through 9
        /// are written and column 9 gets a blank header.
        /// </summary>
        private void ScanData1dataGridView_Paint(object sender, PaintEventArgs e)
        {
            switch (Global.Languare)
            {
                case 1:
                    ScanData1dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ScanData1dataGridView.Columns[0].HeaderText = "儀器";
                    ScanData1dataGridView.Columns[1].HeaderText = "通道";
                    ScanData1dataGridView.Columns[2].HeaderText = "功能";
                    ScanData1dataGridView.Columns[3].HeaderText = "資料";
                    ScanData1dataGridView.Columns[4].HeaderText = "警報";
                    ScanData1dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData1dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData1dataGridView.Columns[7].HeaderText = "平均";
                    ScanData1dataGridView.Columns[8].HeaderText = "峰對峰值";
                    ScanData1dataGridView.Columns[9].HeaderText = " ";
                    break;
                case 2:
                    ScanData1dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ScanData1dataGridView.Columns[0].HeaderText = "仪器";
                    ScanData1dataGridView.Columns[1].HeaderText = "通道";
                    ScanData1dataGridView.Columns[2].HeaderText = "功能";
                    ScanData1dataGridView.Columns[3].HeaderText = "资料";
                    ScanData1dataGridView.Columns[4].HeaderText = "警报";
                    ScanData1dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData1dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData1dataGridView.Columns[7].HeaderText = "平均";
                    ScanData1dataGridView.Columns[8].HeaderText = "峰对峰值";
                    ScanData1dataGridView.Columns[9].HeaderText = " ";
                    break;
                default:
                    ScanData1dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ScanData1dataGridView.Columns[0].HeaderText = "Instrument";
                    ScanData1dataGridView.Columns[1].HeaderText = "Channel";
                    ScanData1dataGridView.Columns[2].HeaderText = "Function";
                    ScanData1dataGridView.Columns[3].HeaderText = "Data";
                    ScanData1dataGridView.Columns[4].HeaderText = "Alarm";
                    ScanData1dataGridView.Columns[5].HeaderText = "Minimum";
                    ScanData1dataGridView.Columns[6].HeaderText = "Maximum";
                    ScanData1dataGridView.Columns[7].HeaderText = "Average";
                    ScanData1dataGridView.Columns[8].HeaderText = "Peak-Peak";
                    ScanData1dataGridView.Columns[9].HeaderText = " ";
                    break;
            }
        }

        /// <summary>
        /// Same localization as the first scan-data grid, applied to the second grid. It also
        /// writes column indexes 0 to 9 on every paint.
        /// </summary>
        private void ScanData2dataGridView_Paint(object sender, PaintEventArgs e)
        {
            switch (Global.Languare)
            {
                case 1:
                    ScanData2dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ScanData2dataGridView.Columns[0].HeaderText = "儀器";
                    ScanData2dataGridView.Columns[1].HeaderText = "通道";
                    ScanData2dataGridView.Columns[2].HeaderText = "功能";
                    ScanData2dataGridView.Columns[3].HeaderText = "資料";
                    ScanData2dataGridView.Columns[4].HeaderText = "警報";
                    ScanData2dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData2dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData2dataGridView.Columns[7].HeaderText = "平均";
                    ScanData2dataGridView.Columns[8].HeaderText = "峰對峰值";
                    ScanData2dataGridView.Columns[9].HeaderText = " ";
                    break;
                case 2:
                    ScanData2dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ScanData2dataGridView.Columns[0].HeaderText = "仪器";
                    ScanData2dataGridView.Columns[1].HeaderText = "通道";
                    ScanData2dataGridView.Columns[2].HeaderText = "功能";
                    ScanData2dataGridView.Columns[3].HeaderText = "资料";
                    ScanData2dataGridView.Columns[4].HeaderText = "警报";
                    ScanData2dataGridView.Columns[5].HeaderText = "最小值";
                    ScanData2dataGridView.Columns[6].HeaderText = "最大值";
                    ScanData2dataGridView.Columns[7].HeaderText = "平均";
                    ScanData2dataGridView.Columns[8].HeaderText = "峰对峰值";
                    ScanData2dataGridView.Columns[9].HeaderText = " ";
                    break;
                default:
                    ScanData2dataGridView.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ScanData2dataGridView.Columns[0].HeaderText = "Instrument";
                    ScanData2dataGridView.Columns[1].HeaderText = "Channel";
                    ScanData2dataGridView.Columns[2].HeaderText = "Function";
                    ScanData2dataGridView.Columns[3].HeaderText = "Data";
                    ScanData2dataGridView.Columns[4].HeaderText = "Alarm";
                    ScanData2dataGridView.Columns[5].HeaderText = "Minimum";
                    ScanData2dataGridView.Columns[6].HeaderText = "Maximum";
                    ScanData2dataGridView.Columns[7].HeaderText = "Average";
                    ScanData2dataGridView.Columns[8].HeaderText = "Peak-Peak";
                    ScanData2dataGridView.Columns[9].HeaderText = " ";
                    break;
            }
        }

    }
}
