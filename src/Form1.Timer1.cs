/*
 * Refreshes the main form on every timer tick from the shared flags and values in the static
 * Global class, for up to four instruments. The steps run in a fixed order. First come the clock
 * and connection labels, then one-shot resets after a disconnect, then the keep-awake step. Next
 * comes the scan status, setting locks and monitor readout for either the single-instrument or the
 * multi-instrument layout, then trend chart colour and visibility updates. Last is a recount of
 * connected instruments that switches the toolbar layout. Requests set elsewhere as flags are
 * acted on here and then cleared, and monitor reads are handed to per-instrument workers by
 * setting SetupFlag to 3 and resuming a paused worker.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using System.Threading;
using System.Timers;

using System.Globalization;
using System.Resources;

using System.Data.SqlClient;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //----------------------------------------------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The whole tick runs inside one try block, so an exception in an early step skips
            // every later step for that tick. That includes the colour updates and the connect
            // recount at the end, which then wait for a tick that gets through without an error.
            try
            {
                // Each tick rereads the clock and every shared flag; all display state below is
                // rebuilt from Global values, so a missed tick is made up on the next one.
                CurrentTime[0] = DateTime.Now;

                // The fixed en-US culture keeps the month and day names in the status bar the same
                // whatever the Windows regional settings are.
                CurrentTimeStatusLabel.Text = CurrentTime[0].ToString(DateTimeFormat, new CultureInfo("en-US"));

                // IDNIndex indexes IDNString and, in the switch below, ConnectStatus, so it must
                // stay inside both arrays; any value outside 0 to 3 falls back to entry 0 for the
                // connection text.
                IDNToolStripStatusLabel.Text = Global.IDNString[Global.IDNIndex];
                // Cases 0 to 3 each copy the ConnectStatus entry with the same index as IDNIndex;
                // only the default branch maps to an entry with a different index.
                switch (Global.IDNIndex)// 0:Instrument1  1:Instrument2  2:Instrument3   3:Unknow
                {
                    case 0:
                        ConnectStatusLabel.Text = Global.ConnectStatus[0];
                        break;
                    case 1:
                        ConnectStatusLabel.Text = Global.ConnectStatus[1];
                        break;
                    case 2:
                        ConnectStatusLabel.Text = Global.ConnectStatus[2];
                        break;
                    case 3:
                        ConnectStatusLabel.Text = Global.ConnectStatus[3];
                        break;
                    default:
                        // Because entry 0 is reused here, an unknown IDNIndex shows the same
                        // connection text as instrument 1, and the two cannot be told apart from
                        // this label alone.
                        ConnectStatusLabel.Text = Global.ConnectStatus[0];
                        break;
                }


                //-----------------------------------------------------
                if (Global.FirstDisConnectFlag[0] == true)
                {
                    // The flag is cleared before the reset work, so if a step below throws, the
                    // catch reports it once and the reset is not retried on later ticks.
                    Global.FirstDisConnectFlag[0] = false;

                    // Setting Parent puts this instrument's tab page back into
                    // InstrumentTabControl.
                    Instrument1TabPage.Parent = InstrumentTabControl;
                    // The scan toolbar is shared by all instruments, so any single disconnect
                    // disables it for every instrument.
                    ScanFunctionStrip.Enabled = false;
                    // Only instrument 1's channel setup control is disabled in this block. Nothing
                    // in this handler enables ConfigureChannels1 or ScanFunctionStrip again, so
                    // that has to happen in other code.
                    ConfigureChannels1.Enabled = false;

                    //強制重畫
                    if (ScanSlot1Table[0] != null)
                        ScanSlot1Table[0].Rows.Clear();
                    // Each slot table is created only once its slot has been configured, so a null
                    // table is skipped rather than cleared.
                    if (ScanSlot2Table[0] != null)
                        ScanSlot2Table[0].Rows.Clear();
                    // The slot tables are arrays indexed by instrument, so entry 0 of each belongs
                    // to instrument 1, and the other blocks below clear entries 1, 2 and 3 in the
                    // same way.
                    if (ScanSlot3Table[0] != null)
                        ScanSlot3Table[0].Rows.Clear();
                    if (ScanSlot4Table[0] != null)
                        ScanSlot4Table[0].Rows.Clear();

                    // These counters are zeroed to match the cleared tables, so a channel count is
                    // never shown for a table that has no rows.
                    Global.ScanSlot1TotalChannel[0] = 0;
                    Global.ScanSlot2TotalChannel[0] = 0;
                    Global.ScanSlot3TotalChannel[0] = 0;
                    Global.ScanSlot4TotalChannel[0] = 0;

                    // Only three slot pages have a title to reset here; the fourth slot's table
                    // and counter are still cleared above.
                    Slot1Page1.Text = "Slot1 [NONE] (CH On : 0 )";
                    Slot2Page1.Text = "Slot2 [NONE] (CH On : 0 )";
                    Slot3Page1.Text = "Slot3 [NONE] (CH On : 0 )";


                    // The graph, histogram and grid for this instrument are emptied, so no data
                    // from before the disconnect is left on screen. ClearDataGridView1 empties
                    // only the save table, so the grid's own table is emptied here too.
                    ClearGraphicData1(0);
                    // These reset blocks do not check DemoTest, so they also run in demo mode
                    // whenever an entry of FirstDisConnectFlag is set.
                    ClearHistogramData1(0);
                    ClearDataGridView1(true);
                    // ScanDataTable is indexed by instrument, so this empties only instrument 1's
                    // grid data; the other instruments' tables are emptied only in their own reset
                    // blocks.
                    ScanDataTable[0].Rows.Clear();
                    // GraphViewToolClear1 gets false and HistogramViewToolClear1 gets true, and
                    // every instrument's reset block passes the same pair of values to its own two
                    // view-tool calls.
                    GraphViewToolClear1(false);
                    HistogramViewToolClear1(true);
                }

                // Each instrument has its own flag, so when several instruments drop off together,
                // several of these resets run in the same tick, in order from instrument 1 to
                // instrument 4.
                if (Global.FirstDisConnectFlag[1] == true)
                {
                    // This block matches the instrument 1 reset above, applied to instrument 2's
                    // tab, tables and views.
                    Global.FirstDisConnectFlag[1] = false;

                    Instrument2TabPage.Parent = InstrumentTabControl;
                    // ScanFunctionStrip is disabled again here. When it is already disabled from
                    // an earlier block, writing false once more changes nothing, so the order of
                    // the four blocks does not matter for it.
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels2.Enabled = false;

                    if (ScanSlot1Table[1] != null)
                        ScanSlot1Table[1].Rows.Clear();
                    if (ScanSlot2Table[1] != null)
                        ScanSlot2Table[1].Rows.Clear();
                    if (ScanSlot3Table[1] != null)
                        ScanSlot3Table[1].Rows.Clear();
                    if (ScanSlot4Table[1] != null)
                        ScanSlot4Table[1].Rows.Clear();

                    Global.ScanSlot1TotalChannel[1] = 0;
                    Global.ScanSlot2TotalChannel[1] = 0;
                    Global.ScanSlot3TotalChannel[1] = 0;
                    Global.ScanSlot4TotalChannel[1] = 0;

                    Slot1Page2.Text = "Slot1 [NONE] (CH On : 0 )";
                    Slot2Page2.Text = "Slot2 [NONE] (CH On : 0 )";
                    Slot3Page2.Text = "Slot3 [NONE] (CH On : 0 )";

                    // Here ClearGraphicData2 and ClearHistogramData2 each receive 1, the same
                    // index this block uses for the Global arrays and the tables.
                    ClearGraphicData2(1);
                    ClearHistogramData2(1);
                    ClearDataGridView2(true);
                    ScanDataTable[1].Rows.Clear();
                    GraphViewToolClear2(false);
                    HistogramViewToolClear2(true);
                }

                // Instrument 3's block reads and clears entry 2 of FirstDisConnectFlag, the slot
                // tables, the channel counters and ScanDataTable.
                if (Global.FirstDisConnectFlag[2] == true)
                {
                    // This block matches the instrument 1 reset, applied to instrument 3.
                    Global.FirstDisConnectFlag[2] = false;

                    Instrument3TabPage.Parent = InstrumentTabControl;
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels3.Enabled = false;

                    if (ScanSlot1Table[2] != null)
                        ScanSlot1Table[2].Rows.Clear();
                    if (ScanSlot2Table[2] != null)
                        ScanSlot2Table[2].Rows.Clear();
                    if (ScanSlot3Table[2] != null)
                        ScanSlot3Table[2].Rows.Clear();
                    if (ScanSlot4Table[2] != null)
                        ScanSlot4Table[2].Rows.Clear();

                    Global.ScanSlot1TotalChannel[2] = 0;
                    Global.ScanSlot2TotalChannel[2] = 0;
                    Global.ScanSlot3TotalChannel[2] = 0;
                    Global.ScanSlot4TotalChannel[2] = 0;

                    Slot1Page3.Text = "Slot1 [NONE] (CH On : 0 )";
                    Slot2Page3.Text = "Slot2 [NONE] (CH On : 0 )";
                    Slot3Page3.Text = "Slot3 [NONE] (CH On : 0 )";

                    ClearGraphicData3(1);
                    ClearHistogramData3(1);
                    ClearDataGridView3(true);
                    ScanDataTable[2].Rows.Clear();
                    GraphViewToolClear3(false);
                    HistogramViewToolClear3(true);
                }

                // Instrument 4's block reads and clears entry 3 of FirstDisConnectFlag, the slot
                // tables, the channel counters and ScanDataTable.
                if (Global.FirstDisConnectFlag[3] == true)
                {
                    // This block matches the instrument 1 reset, applied to instrument 4.
                    Global.FirstDisConnectFlag[3] = false;

                    Instrument4TabPage.Parent = InstrumentTabControl;
                    ScanFunctionStrip.Enabled = false;
                    ConfigureChannels4.Enabled = false;

                    if (ScanSlot1Table[3] != null)
                        ScanSlot1Table[3].Rows.Clear();
                    if (ScanSlot2Table[3] != null)
                        ScanSlot2Table[3].Rows.Clear();
                    if (ScanSlot3Table[3] != null)
                        ScanSlot3Table[3].Rows.Clear();
                    if (ScanSlot4Table[3] != null)
                        ScanSlot4Table[3].Rows.Clear();

                    Global.ScanSlot1TotalChannel[3] = 0;
                    Global.ScanSlot2TotalChannel[3] = 0;
                    Global.ScanSlot3TotalChannel[3] = 0;
                    Global.ScanSlot4TotalChannel[3] = 0;

                    Slot1Page4.Text = "Slot1 [NONE] (CH On : 0 )";
                    Slot2Page4.Text = "Slot2 [NONE] (CH On : 0 )";
                    Slot3Page4.Text = "Slot3 [NONE] (CH On : 0 )";

                    ClearGraphicData4(1);
                    ClearHistogramData4(1);
                    ClearDataGridView4(true);
                    ScanDataTable[3].Rows.Clear();
                    GraphViewToolClear4(false);
                    HistogramViewToolClear4(true);
                }

                // This keep-awake step looks only at instrument 1's scan and monitor flags; scans
                // on the other instruments do not count toward it.
                if (Global.DisableSleepModeFlag == true)
                {
                    if ((Global.ScanStartFlag[0] == true) || (Global.ScanMonitorEnableFlag[0] == true))
                    {
                        // The post-increment test fires once every ResetSleepCountValue + 1 ticks.
                        // For example, with a value of 2 the count goes 0, 1, 2, and the reset
                        // fires on the third tick.
                        if (Global.ResetSleepCount++ >= Global.ResetSleepCountValue)
                        {
                            // The count returns to 0 only when the reset fires. While
                            // DisableSleepModeFlag is off or no scan or monitor runs,
                            // ResetSleepCount keeps its value and resumes counting from there
                            // later. As a result, the first reset after a pause in scanning can
                            // come sooner than a full period.
                            Global.ResetSleepCount = 0;
                            // This wakes the display so the system does not sleep while a scan or
                            // monitor is running.
                            SystemSleep.ResetIdle(true);        //Reset the system Idle timer to 0 and wakeup the display to maintain performance for the next fix period
                        }
                    }
                }



                //------------------------------------------------------------
                if (Global.ConnectNumber == 1)
                {
                    // ConnectNumber was counted at the end of the previous tick, so this layout
                    // choice always lags one tick behind a connect or disconnect.
                    if (Monitor1toolStripTextBox.Visible == false)
                    {
                        // Visible is written only when it changes, which avoids a toolbar relayout
                        // on every tick.
                        Monitor1toolStripTextBox.Visible = true;
                    }
                    if (Monitor1ChanneltoolStripComboBox.Visible == false)
                    {
                        Monitor1ChanneltoolStripComboBox.Visible = true;
                    }
                    if (Monitor1DatatoolStripTextBox.Visible == false)
                    {
                        Monitor1DatatoolStripTextBox.Visible = true;
                    }

                    // With a single instrument, only the Monitor1 set is shown, even if the
                    // connected instrument is not instrument 1.
                    if (Monitor2toolStripTextBox.Visible == true)
                    {
                        // Hiding the other three monitor sets matters after a change from the
                        // multi-instrument layout, where each set may have been shown for its own
                        // connected instrument.
                        Monitor2toolStripTextBox.Visible = false;
                    }
                    if (Monitor2ChanneltoolStripComboBox.Visible == true)
                    {
                        Monitor2ChanneltoolStripComboBox.Visible = false;
                    }
                    if (Monitor2DatatoolStripTextBox.Visible == true)
                    {
                        Monitor2DatatoolStripTextBox.Visible = false;
                    }

                    if (Monitor3toolStripTextBox.Visible == true)
                    {
                        Monitor3toolStripTextBox.Visible = false;
                    }
                    if (Monitor3ChanneltoolStripComboBox.Visible == true)
                    {
                        Monitor3ChanneltoolStripComboBox.Visible = false;
                    }
                    if (Monitor3DatatoolStripTextBox.Visible == true)
                    {
                        Monitor3DatatoolStripTextBox.Visible = false;
                    }

                    if (Monitor4toolStripTextBox.Visible == true)
                    {
                        Monitor4toolStripTextBox.Visible = false;
                    }
                    if (Monitor4ChanneltoolStripComboBox.Visible == true)
                    {
                        Monitor4ChanneltoolStripComboBox.Visible = false;
                    }
                    if (Monitor4DatatoolStripTextBox.Visible == true)
                    {
                        Monitor4DatatoolStripTextBox.Visible = false;
                    }

                    // The status text is checked in a fixed order: pause first, then wait-stop,
                    // then running. Pause wins when more than one flag is set.
                    if (Global.ScanStartFlag[0] == true)
                    {
                        // Every flag on this single-instrument path is read at index 0. For
                        // example, with only instrument 3 connected, the status text, the locks
                        // and the monitor text still follow instrument 1's entries.
                        if (Global.ScanPauseFlag[0] == true)
                        {
                            // Languare selects the text: 1 uses the CHT font, 2 uses the CHS font,
                            // and any other value falls back to English.
                            switch (Global.Languare)
                            {
                                case 1:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHT_11_25;
                                    // A paused scan is labelled with the wait-start text rather
                                    // than with a separate pause text.
                                    ScanStatustoolStripLabel.Text = "等待開始";
                                    break;
                                case 2:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHS_11_25;
                                    ScanStatustoolStripLabel.Text = "等待开始";
                                    break;
                                case 0:
                                default:
                                    ScanStatustoolStripLabel.Font = Global.myFontArialN_11_25;
                                    ScanStatustoolStripLabel.Text = "Wait Start";
                                    break;
                            }
                        }
                        else if (Global.ScanWaitStopFlag[0] == true)
                        {
                            switch (Global.Languare)
                            {
                                case 1:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHT_11_25;
                                    ScanStatustoolStripLabel.Text = "等待停止";
                                    break;
                                case 2:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHS_11_25;
                                    ScanStatustoolStripLabel.Text = "等待停止";
                                    break;
                                case 0:
                                default:
                                    ScanStatustoolStripLabel.Font = Global.myFontArialN_11_25;
                                    ScanStatustoolStripLabel.Text = "Wait Stop";
                                    break;
                            }
                        }
                        else
                        {
                            // This branch is reached when instrument 1's scan runs with neither
                            // the pause flag nor the wait-stop flag set.
                            switch (Global.Languare)
                            {
                                case 1:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHT_11_25;
                                    ScanStatustoolStripLabel.Text = "開始";
                                    break;
                                case 2:
                                    ScanStatustoolStripLabel.Font = Global.myFontCHS_11_25;
                                    ScanStatustoolStripLabel.Text = "开始";
                                    break;
                                case 0:
                                default:
                                    ScanStatustoolStripLabel.Font = Global.myFontArialN_11_25;
                                    ScanStatustoolStripLabel.Text = "Start";
                                    break;
                            }
                        }

                        // While a scan is running, the log, graph, start/end, display and gain
                        // settings are locked, so they cannot change in the middle of a scan.
                        LogFileName1GroupBox.Enabled = false;
                        GraphDisplayMode1GroupBox.Enabled = false;
                        ScanStart1GroupBox.Enabled = false;
                        ScanEnd1GroupBox.Enabled = false;
                        DataDisplayMode1GroupBox.Enabled = false;
                        AutoGain1GroupBox.Enabled = false;
                    }
                    else
                    {
                        // This branch is reached only while instrument 1 has no scan running, and
                        // it is the only place on the single-instrument path where a monitor read
                        // can be requested. The Stop text and font are rewritten on every such
                        // tick, not only on a change.
                        switch (Global.Languare)
                        {
                            case 1:
                                ScanStatustoolStripLabel.Font = Global.myFontCHT_11_25;
                                ScanStatustoolStripLabel.Text = "停止";
                                break;
                            case 2:
                                ScanStatustoolStripLabel.Font = Global.myFontCHS_11_25;
                                ScanStatustoolStripLabel.Text = "停止";
                                break;
                            case 0:
                            default:
                                ScanStatustoolStripLabel.Font = Global.myFontArialN_11_25;
                                ScanStatustoolStripLabel.Text = "Stop";
                                break;
                        }

                        // The settings are unlocked again on every tick that has no scan running.
                        LogFileName1GroupBox.Enabled = true;
                        GraphDisplayMode1GroupBox.Enabled = true;
                        ScanStart1GroupBox.Enabled = true;
                        ScanEnd1GroupBox.Enabled = true;
                        DataDisplayMode1GroupBox.Enabled = true;
                        AutoGain1GroupBox.Enabled = true;

                        // A monitor read is requested only on real hardware, with the monitor on
                        // and no channel setup in progress.
                        if ((Global.DemoTest == false) && (Global.ScanMonitorEnableFlag[0] == true) && (Global.ScanMonitorChannelSetupFlag[0] == false))
                        {
                            // The post-increment test fires once every ScanMonitorReadInterval + 2
                            // ticks. For example, with an interval of 3 the count goes 0, 1, 2, 3,
                            // 4, and the read fires on the fifth tick.
                            if (Global.ScanMonitorReadIntervalCount[0]++ > Global.ScanMonitorReadInterval[0])
                            {
                                // The count advances only while the monitor conditions hold and no
                                // scan runs. During a scan or a channel setup it keeps its value,
                                // so the first read afterwards can come sooner than a full
                                // interval.
                                Global.ScanMonitorReadIntervalCount[0] = 0;
                                // SetupFlag 3 selects a monitor read; the worker is resumed only
                                // if it is paused, so a running worker just picks up the new
                                // request.
                                ThreadWorker1.SetupFlag = 3;//0:Start, 1:Sweep(workerThread[1]), 2:Close All(workerThread[0]), 3:Monitor(workerThread[1])
                                if (ThreadWorker1.PauseFlag == true)
                                {
                                    // Instrument 1's request is placed on ThreadWorker1 but
                                    // resumed through Global.wk1, and the multi-instrument path
                                    // below pairs the same two objects for instrument 1.
                                    Global.wk1.Resume();
                                }
                            }
                        }
                    }

                    // The sweep count is formatted with en-US so the digits look the same in every
                    // locale.
                    ScanSweepCounttoolStripLabel.Text = Global.ScanSweepTotalCount[0].ToString(new CultureInfo("en-US"));

                    // In demo mode the disconnect handling and the monitor readout are skipped
                    // together, so the monitor data box keeps whatever text it last had.
                    if (Global.DemoTest == false)
                    {
                        // An unexpected disconnect first stops any running scan, then arms a
                        // one-shot notice that the monitor was turned off.
                        if (Global.DisConnectOnceFlag[0] == true)//儀器意外斷線
                        {
                            if (Global.ScanStartFlag[0] == true)
                            {
                                // PerformClick runs the Stop button's click handling from inside
                                // this call, so the stop work happens before this tick goes on to
                                // the monitor notice below.
                                toolStripStopButton.PerformClick();
                            }

                            // Setting the notice flag only when it is clear keeps repeated
                            // disconnects from queuing more than one warning.
                            if ((Global.ScanMonitorEnableFlag[0] == true) && (Global.ScanMonitorChannelOffOnceFlag[0] == false))
                            {
                                // Because the notice check follows directly, a notice armed here
                                // is handled later in this same tick rather than waiting for the
                                // next one.
                                Global.ScanMonitorChannelOffOnceFlag[0] = true;
                            }

                            // DisConnectOnceFlag is cleared here so the stop and arming above run
                            // once for each disconnect.
                            Global.DisConnectOnceFlag[0] = false;
                        }

                        // When the notice is pending, this tick shows the warning instead of a
                        // reading.
                        if (Global.ScanMonitorChannelOffOnceFlag[0] == true)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
                            {
                                // Selecting index 0 resets the monitor channel choice in the combo
                                // box.
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 1:
                                        // MessageBox.Show is modal, so this timer tick waits here
                                        // until the user closes the dialog.
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                // Setting TopMost on and then off brings the form to the front
                                // without leaving it pinned above other windows.
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
                            }

                            // The notice flag is cleared even when the monitor is already off, so
                            // a warning that is no longer needed is dropped without being shown.
                            Global.ScanMonitorChannelOffOnceFlag[0] = false;
                        }
                        else
                        {
                            // If the channel is outside the three slot ranges, str stays null and
                            // the data box is set to empty text.
                            String str = null;
                            // ch ends as a zero-based index, from 0 to 39, into the chosen slot's
                            // row of the channel parameter array.
                            int ch = 0;

                            // Channel numbers encode slot and channel as slot × 100 + channel (1
                            // to 40). For example, 215 means slot 2, array index 14.
                            if ((Global.ScanMonitorChannel[0] >= 101) && (Global.ScanMonitorChannel[0] <= 140))
                            {
                                // For example, channel 101 gives ch 0, channel 120 gives ch 19 and
                                // channel 140 gives ch 39.
                                ch = Global.ScanMonitorChannel[0] - 101;
                                // The last argument to MathValueToString is the instrument index:
                                // 0 here, and 1, 2 and 3 in the later blocks.
                                str = MathValueToString(Global.ScanSlot1ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                // The unit text is joined to the value with one space, so the box
                                // reads value then unit. MathUnitValue is taken per instrument,
                                // not per channel, while the function, scale, math unit and
                                // temperature unit come from the channel's own parameters.
                                str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot1ChannelParameter[0, ch].MathUnit, Global.ScanSlot1ChannelParameter[0, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[0] >= 201) && (Global.ScanMonitorChannel[0] <= 240))
                            {
                                // Slot 2 uses the same scheme with an offset of 201, so channel
                                // 201 gives ch 0 and channel 240 gives ch 39.
                                ch = Global.ScanMonitorChannel[0] - 201;
                                str = MathValueToString(Global.ScanSlot2ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot2ChannelParameter[0, ch].MathUnit, Global.ScanSlot2ChannelParameter[0, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[0] >= 301) && (Global.ScanMonitorChannel[0] <= 340))
                            {
                                // Slot 3 maps channels 301 to 340 onto ch 0 to 39. Numbers in the
                                // 400s match no case here, so a channel in that range leaves str
                                // null.
                                ch = Global.ScanMonitorChannel[0] - 301;
                                str = MathValueToString(Global.ScanSlot3ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot3ChannelParameter[0, ch].MathUnit, Global.ScanSlot3ChannelParameter[0, ch].TempUnit);
                            }

                            // While the monitor channel is being changed, a blank is shown so a
                            // reading from the old channel is not displayed under the new one.
                            if (Global.ScanMonitorChangeFlag[0] == true)
                            {
                                // During a channel change the box shows a single space, which is
                                // different from the empty text left when the channel matches none
                                // of the three ranges.
                                Monitor1DatatoolStripTextBox.Text = " ";
                            }
                            else
                            {
                                Monitor1DatatoolStripTextBox.Text = str;
                            }
                        }
                    }
                }
                else if (Global.ConnectNumber > 1)
                {
                    // With more than one instrument, each instrument's settings are locked or
                    // unlocked only by its own ScanStartFlag entry.
                    if (Global.ScanStartFlag[0] == true)
                    {
                        // In this layout the scan status and sweep count labels are not written,
                        // because the code that sets them runs only on the single-instrument path.
                        LogFileName1GroupBox.Enabled = false;
                        GraphDisplayMode1GroupBox.Enabled = false;
                        ScanStart1GroupBox.Enabled = false;
                        ScanEnd1GroupBox.Enabled = false;
                        DataDisplayMode1GroupBox.Enabled = false;
                        AutoGain1GroupBox.Enabled = false;
                    }
                    else
                    {
                        LogFileName1GroupBox.Enabled = true;
                        GraphDisplayMode1GroupBox.Enabled = true;
                        ScanStart1GroupBox.Enabled = true;
                        ScanEnd1GroupBox.Enabled = true;
                        DataDisplayMode1GroupBox.Enabled = true;
                        AutoGain1GroupBox.Enabled = true;

                        // This follows the same monitor read timing as the single-instrument path,
                        // here for instrument 1.
                        if ((Global.DemoTest == false) && (Global.ScanMonitorEnableFlag[0] == true) && (Global.ScanMonitorChannelSetupFlag[0] == false))
                        {
                            if (Global.ScanMonitorReadIntervalCount[0]++ > Global.ScanMonitorReadInterval[0])
                            {
                                Global.ScanMonitorReadIntervalCount[0] = 0;
                                ThreadWorker1.SetupFlag = 3;//0:Start, 1:Sweep(workerThread[1]), 2:Close All(workerThread[0]), 3:Monitor(workerThread[1])
                                if (ThreadWorker1.PauseFlag == true)
                                {
                                    Global.wk1.Resume();
                                }
                            }
                        }
                    }

                    // Instrument 2's group boxes follow ScanStartFlag[1] alone, so they are
                    // unlocked on every tick that flag is false, even when instrument 2 is not
                    // connected.
                    if (Global.ScanStartFlag[1] == true)
                    {
                        LogFileName2GroupBox.Enabled = false;
                        GraphDisplayMode2GroupBox.Enabled = false;
                        ScanStart2GroupBox.Enabled = false;
                        ScanEnd2GroupBox.Enabled = false;
                        DataDisplayMode2GroupBox.Enabled = false;
                        AutoGain2GroupBox.Enabled = false;
                    }
                    else
                    {
                        LogFileName2GroupBox.Enabled = true;
                        GraphDisplayMode2GroupBox.Enabled = true;
                        ScanStart2GroupBox.Enabled = true;
                        ScanEnd2GroupBox.Enabled = true;
                        DataDisplayMode2GroupBox.Enabled = true;
                        AutoGain2GroupBox.Enabled = true;

                        // This is instrument 2's monitor read timing, using ThreadWorker2 and wk2.
                        if ((Global.DemoTest == false) && (Global.ScanMonitorEnableFlag[1] == true) && (Global.ScanMonitorChannelSetupFlag[1] == false))
                        {
                            // Each instrument keeps its own count, so the read timings are
                            // independent. For example, with intervals of 3 for instrument 1 and 5
                            // for instrument 2, instrument 1 requests a read every fifth tick and
                            // instrument 2 every seventh.
                            if (Global.ScanMonitorReadIntervalCount[1]++ > Global.ScanMonitorReadInterval[1])
                            {
                                Global.ScanMonitorReadIntervalCount[1] = 0;
                                ThreadWorker2.SetupFlag = 3;//0:Start, 1:Sweep(workerThread[1]), 2:Close All(workerThread[0]), 3:Monitor(workerThread[1])
                                if (ThreadWorker2.PauseFlag == true)
                                {
                                    Global.wk2.Resume();
                                }
                            }
                        }
                    }

                    if (Global.ScanStartFlag[2] == true)
                    {
                        LogFileName3GroupBox.Enabled = false;
                        GraphDisplayMode3GroupBox.Enabled = false;
                        ScanStart3GroupBox.Enabled = false;
                        ScanEnd3GroupBox.Enabled = false;
                        DataDisplayMode3GroupBox.Enabled = false;
                        AutoGain3GroupBox.Enabled = false;
                    }
                    else
                    {
                        LogFileName3GroupBox.Enabled = true;
                        GraphDisplayMode3GroupBox.Enabled = true;
                        ScanStart3GroupBox.Enabled = true;
                        ScanEnd3GroupBox.Enabled = true;
                        DataDisplayMode3GroupBox.Enabled = true;
                        AutoGain3GroupBox.Enabled = true;

                        // This is instrument 3's monitor read timing, using ThreadWorker3 and wk3.
                        if ((Global.DemoTest == false) && (Global.ScanMonitorEnableFlag[2] == true) && (Global.ScanMonitorChannelSetupFlag[2] == false))
                        {
                            // Instrument 3's count lives in entry 2, so its read timing is not
                            // affected by how often the other instruments read.
                            if (Global.ScanMonitorReadIntervalCount[2]++ > Global.ScanMonitorReadInterval[2])
                            {
                                Global.ScanMonitorReadIntervalCount[2] = 0;
                                ThreadWorker3.SetupFlag = 3;//0:Start, 1:Sweep(workerThread[1]), 2:Close All(workerThread[0]), 3:Monitor(workerThread[1])
                                if (ThreadWorker3.PauseFlag == true)
                                {
                                    Global.wk3.Resume();
                                }
                            }
                        }
                    }

                    if (Global.ScanStartFlag[3] == true)
                    {
                        LogFileName4GroupBox.Enabled = false;
                        GraphDisplayMode4GroupBox.Enabled = false;
                        ScanStart4GroupBox.Enabled = false;
                        ScanEnd4GroupBox.Enabled = false;
                        DataDisplayMode4GroupBox.Enabled = false;
                        AutoGain4GroupBox.Enabled = false;
                    }
                    else
                    {
                        LogFileName4GroupBox.Enabled = true;
                        GraphDisplayMode4GroupBox.Enabled = true;
                        ScanStart4GroupBox.Enabled = true;
                        ScanEnd4GroupBox.Enabled = true;
                        DataDisplayMode4GroupBox.Enabled = true;
                        AutoGain4GroupBox.Enabled = true;

                        // This is instrument 4's monitor read timing, using ThreadWorker4 and wk4.
                        if ((Global.DemoTest == false) && (Global.ScanMonitorEnableFlag[3] == true) && (Global.ScanMonitorChannelSetupFlag[3] == false))
                        {
                            if (Global.ScanMonitorReadIntervalCount[3]++ > Global.ScanMonitorReadInterval[3])
                            {
                                Global.ScanMonitorReadIntervalCount[3] = 0;
                                ThreadWorker4.SetupFlag = 3;//0:Start, 1:Sweep(workerThread[1]), 2:Close All(workerThread[0]), 3:Monitor(workerThread[1])
                                if (ThreadWorker4.PauseFlag == true)
                                {
                                    Global.wk4.Resume();
                                }
                            }
                        }
                    }

                    // In the multi-instrument layout, each monitor set is shown only while its own
                    // instrument is connected.
                    if (Global.ConnectFlag[0] == true)
                    {
                        if (Monitor1toolStripTextBox.Visible == false)
                        {
                            Monitor1toolStripTextBox.Visible = true;
                        }
                        if (Monitor1ChanneltoolStripComboBox.Visible == false)
                        {
                            Monitor1ChanneltoolStripComboBox.Visible = true;
                        }
                        if (Monitor1DatatoolStripTextBox.Visible == false)
                        {
                            Monitor1DatatoolStripTextBox.Visible = true;
                        }
                    }
                    else
                    {
                        // A disconnected instrument's monitor set is only hidden here; its channel
                        // choice and data text are left as they were until it is shown again.
                        if (Monitor1toolStripTextBox.Visible == true)
                        {
                            Monitor1toolStripTextBox.Visible = false;
                        }
                        if (Monitor1ChanneltoolStripComboBox.Visible == true)
                        {
                            Monitor1ChanneltoolStripComboBox.Visible = false;
                        }
                        if (Monitor1DatatoolStripTextBox.Visible == true)
                        {
                            Monitor1DatatoolStripTextBox.Visible = false;
                        }
                    }

                    if (Global.ConnectFlag[1] == true)
                    {
                        if (Monitor2toolStripTextBox.Visible == false)
                        {
                            Monitor2toolStripTextBox.Visible = true;
                        }
                        if (Monitor2ChanneltoolStripComboBox.Visible == false)
                        {
                            Monitor2ChanneltoolStripComboBox.Visible = true;
                        }
                        if (Monitor2DatatoolStripTextBox.Visible == false)
                        {
                            Monitor2DatatoolStripTextBox.Visible = true;
                        }
                    }
                    else
                    {
                        if (Monitor2toolStripTextBox.Visible == true)
                        {
                            Monitor2toolStripTextBox.Visible = false;
                        }
                        if (Monitor2ChanneltoolStripComboBox.Visible == true)
                        {
                            Monitor2ChanneltoolStripComboBox.Visible = false;
                        }
                        if (Monitor2DatatoolStripTextBox.Visible == true)
                        {
                            Monitor2DatatoolStripTextBox.Visible = false;
                        }
                    }

                    if (Global.ConnectFlag[2] == true)
                    {
                        if (Monitor3toolStripTextBox.Visible == false)
                        {
                            Monitor3toolStripTextBox.Visible = true;
                        }
                        if (Monitor3ChanneltoolStripComboBox.Visible == false)
                        {
                            Monitor3ChanneltoolStripComboBox.Visible = true;
                        }
                        if (Monitor3DatatoolStripTextBox.Visible == false)
                        {
                            Monitor3DatatoolStripTextBox.Visible = true;
                        }
                    }
                    else
                    {
                        if (Monitor3toolStripTextBox.Visible == true)
                        {
                            Monitor3toolStripTextBox.Visible = false;
                        }
                        if (Monitor3ChanneltoolStripComboBox.Visible == true)
                        {
                            Monitor3ChanneltoolStripComboBox.Visible = false;
                        }
                        if (Monitor3DatatoolStripTextBox.Visible == true)
                        {
                            Monitor3DatatoolStripTextBox.Visible = false;
                        }
                    }

                    if (Global.ConnectFlag[3] == true)
                    {
                        if (Monitor4toolStripTextBox.Visible == false)
                        {
                            Monitor4toolStripTextBox.Visible = true;
                        }
                        if (Monitor4ChanneltoolStripComboBox.Visible == false)
                        {
                            Monitor4ChanneltoolStripComboBox.Visible = true;
                        }
                        if (Monitor4DatatoolStripTextBox.Visible == false)
                        {
                            Monitor4DatatoolStripTextBox.Visible = true;
                        }
                    }
                    else
                    {
                        if (Monitor4toolStripTextBox.Visible == true)
                        {
                            Monitor4toolStripTextBox.Visible = false;
                        }
                        if (Monitor4ChanneltoolStripComboBox.Visible == true)
                        {
                            Monitor4ChanneltoolStripComboBox.Visible = false;
                        }
                        if (Monitor4DatatoolStripTextBox.Visible == true)
                        {
                            Monitor4DatatoolStripTextBox.Visible = false;
                        }
                    }

                    //========================================================================                

                    if (Global.DemoTest == false)
                    {
                        // This is the same disconnect and monitor-notice handling as the
                        // single-instrument path, here for instrument 1. The toolbar's Stop button
                        // is hidden with several instruments, so a click on it would be ignored:
                        // the stop goes through the instrument's own multi-control stop request.
                        if (Global.DisConnectOnceFlag[0] == true)//儀器意外斷線
                        {
                            if (Global.ScanStartFlag[0] == true)
                            {
                                // MultiStopSendFlag only records the request. Nothing in this
                                // handler reads it, so the scan is stopped by whatever code acts
                                // on that flag and not within this tick.
                                Global.MultiStopSendFlag[0] = true;
                            }

                            if ((Global.ScanMonitorEnableFlag[0] == true) && (Global.ScanMonitorChannelOffOnceFlag[0] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[0] = true;
                            }

                            Global.DisConnectOnceFlag[0] = false;
                        }

                        if (Global.ScanMonitorChannelOffOnceFlag[0] == true)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
                            {
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
                            }

                            Global.ScanMonitorChannelOffOnceFlag[0] = false;
                        }
                        else
                        {
                            String str = null;
                            int ch = 0;

                            // Instrument 1's monitor text is built from the row-0 parameters of
                            // each slot.
                            if ((Global.ScanMonitorChannel[0] >= 101) && (Global.ScanMonitorChannel[0] <= 140))
                            {
                                ch = Global.ScanMonitorChannel[0] - 101;
                                str = MathValueToString(Global.ScanSlot1ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot1ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot1ChannelParameter[0, ch].MathUnit, Global.ScanSlot1ChannelParameter[0, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[0] >= 201) && (Global.ScanMonitorChannel[0] <= 240))
                            {
                                ch = Global.ScanMonitorChannel[0] - 201;
                                str = MathValueToString(Global.ScanSlot2ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot2ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot2ChannelParameter[0, ch].MathUnit, Global.ScanSlot2ChannelParameter[0, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[0] >= 301) && (Global.ScanMonitorChannel[0] <= 340))
                            {
                                ch = Global.ScanMonitorChannel[0] - 301;
                                str = MathValueToString(Global.ScanSlot3ChannelParameter[0, ch].Function, Global.ScanMonitorValue[0], 0, 0, 1, 0, 0);
                                str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[0, ch].Function, Global.MathUnitValue[0], 1, 1, Global.ScanSlot3ChannelParameter[0, ch].ScaleEnable,
                                                      Global.ScanSlot3ChannelParameter[0, ch].MathUnit, Global.ScanSlot3ChannelParameter[0, ch].TempUnit);
                            }

                            if (Global.ScanMonitorChangeFlag[0] == true)
                            {
                                Monitor1DatatoolStripTextBox.Text = " ";
                            }
                            else
                            {
                                Monitor1DatatoolStripTextBox.Text = str;
                            }
                        }
                    }

                    //----------------------------------------------------------------                

                    if (Global.DemoTest == false)
                    {
                        // This block handles instrument 2 and uses row 1 of the parameter arrays.
                        if (Global.DisConnectOnceFlag[1] == true)//儀器意外斷線
                        {
                            if (Global.ScanStartFlag[1] == true)
                            {
                                Global.MultiStopSendFlag[1] = true;
                            }

                            if ((Global.ScanMonitorEnableFlag[1] == true) && (Global.ScanMonitorChannelOffOnceFlag[1] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[1] = true;
                            }

                            Global.DisConnectOnceFlag[1] = false;
                        }

                        // Each instrument has its own pending notice. When several instruments
                        // lose their connection at once, one tick can show up to one warning
                        // dialog per instrument, one after another.
                        if (Global.ScanMonitorChannelOffOnceFlag[1] == true)
                        {
                            if (Global.ScanMonitorEnableFlag[1] == true)
                            {
                                // Only Monitor2's combo box is reset here, so a notice for one
                                // instrument leaves the other instruments' channel choices alone.
                                Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                                switch (Global.Languare)
                                {
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
                            }

                            Global.ScanMonitorChannelOffOnceFlag[1] = false;
                        }
                        else
                        {
                            String str = null;
                            int ch = 0;

                            // The three channel ranges are the same for every instrument; only the
                            // row of the parameter arrays, the value and unit entries and the last
                            // argument to MathValueToString change.
                            if ((Global.ScanMonitorChannel[1] >= 101) && (Global.ScanMonitorChannel[1] <= 140))
                            {
                                ch = Global.ScanMonitorChannel[1] - 101;
                                str = MathValueToString(Global.ScanSlot1ChannelParameter[1, ch].Function, Global.ScanMonitorValue[1], 0, 0, 1, 0, 1);
                                str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[1, ch].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot1ChannelParameter[1, ch].ScaleEnable,
                                                      Global.ScanSlot1ChannelParameter[1, ch].MathUnit, Global.ScanSlot1ChannelParameter[1, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[1] >= 201) && (Global.ScanMonitorChannel[1] <= 240))
                            {
                                ch = Global.ScanMonitorChannel[1] - 201;
                                str = MathValueToString(Global.ScanSlot2ChannelParameter[1, ch].Function, Global.ScanMonitorValue[1], 0, 0, 1, 0, 1);
                                str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[1, ch].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot2ChannelParameter[1, ch].ScaleEnable,
                                                      Global.ScanSlot2ChannelParameter[1, ch].MathUnit, Global.ScanSlot2ChannelParameter[1, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[1] >= 301) && (Global.ScanMonitorChannel[1] <= 340))
                            {
                                ch = Global.ScanMonitorChannel[1] - 301;
                                str = MathValueToString(Global.ScanSlot3ChannelParameter[1, ch].Function, Global.ScanMonitorValue[1], 0, 0, 1, 0, 1);
                                str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[1, ch].Function, Global.MathUnitValue[1], 1, 1, Global.ScanSlot3ChannelParameter[1, ch].ScaleEnable,
                                                      Global.ScanSlot3ChannelParameter[1, ch].MathUnit, Global.ScanSlot3ChannelParameter[1, ch].TempUnit);
                            }

                            if (Global.ScanMonitorChangeFlag[1] == true)
                            {
                                Monitor2DatatoolStripTextBox.Text = " ";
                            }
                            else
                            {
                                Monitor2DatatoolStripTextBox.Text = str;
                            }
                        }
                    }

                    //----------------------------------------------------------

                    if (Global.DemoTest == false)
                    {
                        // This block handles instrument 3 and uses row 2 of the parameter arrays.
                        if (Global.DisConnectOnceFlag[2] == true)//儀器意外斷線
                        {
                            if (Global.ScanStartFlag[2] == true)
                            {
                                Global.MultiStopSendFlag[2] = true;
                            }

                            if ((Global.ScanMonitorEnableFlag[2] == true) && (Global.ScanMonitorChannelOffOnceFlag[2] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[2] = true;
                            }

                            Global.DisConnectOnceFlag[2] = false;
                        }

                        if (Global.ScanMonitorChannelOffOnceFlag[2] == true)
                        {
                            if (Global.ScanMonitorEnableFlag[2] == true)
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
                            }

                            Global.ScanMonitorChannelOffOnceFlag[2] = false;
                        }
                        else
                        {
                            String str = null;
                            int ch = 0;

                            if ((Global.ScanMonitorChannel[2] >= 101) && (Global.ScanMonitorChannel[2] <= 140))
                            {
                                ch = Global.ScanMonitorChannel[2] - 101;
                                str = MathValueToString(Global.ScanSlot1ChannelParameter[2, ch].Function, Global.ScanMonitorValue[2], 0, 0, 1, 0, 2);
                                str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[2, ch].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot1ChannelParameter[2, ch].ScaleEnable,
                                                      Global.ScanSlot1ChannelParameter[2, ch].MathUnit, Global.ScanSlot1ChannelParameter[2, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[2] >= 201) && (Global.ScanMonitorChannel[2] <= 240))
                            {
                                ch = Global.ScanMonitorChannel[2] - 201;
                                str = MathValueToString(Global.ScanSlot2ChannelParameter[2, ch].Function, Global.ScanMonitorValue[2], 0, 0, 1, 0, 2);
                                str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[2, ch].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot2ChannelParameter[2, ch].ScaleEnable,
                                                      Global.ScanSlot2ChannelParameter[2, ch].MathUnit, Global.ScanSlot2ChannelParameter[2, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[2] >= 301) && (Global.ScanMonitorChannel[2] <= 340))
                            {
                                ch = Global.ScanMonitorChannel[2] - 301;
                                str = MathValueToString(Global.ScanSlot3ChannelParameter[2, ch].Function, Global.ScanMonitorValue[2], 0, 0, 1, 0, 2);
                                str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[2, ch].Function, Global.MathUnitValue[2], 1, 1, Global.ScanSlot3ChannelParameter[2, ch].ScaleEnable,
                                                      Global.ScanSlot3ChannelParameter[2, ch].MathUnit, Global.ScanSlot3ChannelParameter[2, ch].TempUnit);
                            }

                            if (Global.ScanMonitorChangeFlag[2] == true)
                            {
                                Monitor3DatatoolStripTextBox.Text = " ";
                            }
                            else
                            {
                                Monitor3DatatoolStripTextBox.Text = str;
                            }
                        }
                    }

                    //----------------------------------------------------------

                    if (Global.DemoTest == false)
                    {
                        // This block handles instrument 4 and uses row 3 of the parameter arrays.
                        if (Global.DisConnectOnceFlag[3] == true)//儀器意外斷線
                        {
                            if (Global.ScanStartFlag[3] == true)
                            {
                                Global.MultiStopSendFlag[3] = true;
                            }

                            if ((Global.ScanMonitorEnableFlag[3] == true) && (Global.ScanMonitorChannelOffOnceFlag[3] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[3] = true;
                            }

                            Global.DisConnectOnceFlag[3] = false;
                        }

                        if (Global.ScanMonitorChannelOffOnceFlag[3] == true)
                        {
                            if (Global.ScanMonitorEnableFlag[3] == true)
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
                            }

                            Global.ScanMonitorChannelOffOnceFlag[3] = false;
                        }
                        else
                        {
                            String str = null;
                            int ch = 0;

                            if ((Global.ScanMonitorChannel[3] >= 101) && (Global.ScanMonitorChannel[3] <= 140))
                            {
                                ch = Global.ScanMonitorChannel[3] - 101;
                                str = MathValueToString(Global.ScanSlot1ChannelParameter[3, ch].Function, Global.ScanMonitorValue[3], 0, 0, 1, 0, 3);
                                str = str + " " + MathUnitToString(Global.ScanSlot1ChannelParameter[3, ch].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot1ChannelParameter[3, ch].ScaleEnable,
                                                      Global.ScanSlot1ChannelParameter[3, ch].MathUnit, Global.ScanSlot1ChannelParameter[3, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[3] >= 201) && (Global.ScanMonitorChannel[3] <= 240))
                            {
                                ch = Global.ScanMonitorChannel[3] - 201;
                                str = MathValueToString(Global.ScanSlot2ChannelParameter[3, ch].Function, Global.ScanMonitorValue[3], 0, 0, 1, 0, 3);
                                str = str + " " + MathUnitToString(Global.ScanSlot2ChannelParameter[3, ch].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot2ChannelParameter[3, ch].ScaleEnable,
                                                      Global.ScanSlot2ChannelParameter[3, ch].MathUnit, Global.ScanSlot2ChannelParameter[3, ch].TempUnit);
                            }
                            else if ((Global.ScanMonitorChannel[3] >= 301) && (Global.ScanMonitorChannel[3] <= 340))
                            {
                                ch = Global.ScanMonitorChannel[3] - 301;
                                str = MathValueToString(Global.ScanSlot3ChannelParameter[3, ch].Function, Global.ScanMonitorValue[3], 0, 0, 1, 0, 3);
                                str = str + " " + MathUnitToString(Global.ScanSlot3ChannelParameter[3, ch].Function, Global.MathUnitValue[3], 1, 1, Global.ScanSlot3ChannelParameter[3, ch].ScaleEnable,
                                                      Global.ScanSlot3ChannelParameter[3, ch].MathUnit, Global.ScanSlot3ChannelParameter[3, ch].TempUnit);
                            }

                            if (Global.ScanMonitorChangeFlag[3] == true)
                            {
                                Monitor4DatatoolStripTextBox.Text = " ";
                            }
                            else
                            {
                                Monitor4DatatoolStripTextBox.Text = str;
                            }
                        }
                    }
                }



                //-----------------------------------------------------

                if (Global.TrendChartLineColorArrayInitFlg[0] == true)
                {
                    // Here the default line colours are reloaded into the working array and then
                    // copied onto each displayed channel.
                    Global.TrendChartLineColorArrayInitFlg[0] = false;

                    // 140 is the fixed width of the second dimension of the colour arrays for each
                    // instrument.
                    for (int i = 0; i < 140; i++)
                    {
                        // All 140 entries are copied even when fewer channels are displayed, so
                        // the working colour array matches the defaults in full before any channel
                        // takes a colour from it.
                        Global.TrendChartLineColorArray[0, i] = Global.TrendChartLineColorInitArray[0, i];
                    }

                    // When the display count is 0, no channel colour is changed, but the colour
                    // refresh flag and the info window flag below are still raised.
                    if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                    {
                        // TrendChartChannelDisplayTotalCount must not be larger than that array
                        // width, because both arrays are read up to this count.
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            Global.TrendChartChannelDisplay[0, i].LineColor = Global.TrendChartLineColorArray[0, i];
                        }
                    }

                    // The plot colours are actually applied in the refresh block further down in
                    // this same tick, so this init must run before that block.
                    Global.TrendChartLineColorRefreshFlag[0] = true; //Refresh the Plot Line Color                   
                    // TrendChartInfoWindowRefreshFlag is only set in this handler and never read
                    // here, so acting on it is left to other code.
                    Global.TrendChartInfoWindowRefreshFlag[0] = true;
                }

                // The four colour init blocks are independent, so a single tick can reset the line
                // colours of several instruments.
                if (Global.TrendChartLineColorArrayInitFlg[1] == true)
                {
                    // This is the same colour reset for instrument 2.
                    Global.TrendChartLineColorArrayInitFlg[1] = false;

                    for (int i = 0; i < 140; i++)
                    {
                        Global.TrendChartLineColorArray[1, i] = Global.TrendChartLineColorInitArray[1, i];
                    }

                    if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            Global.TrendChartChannelDisplay[1, i].LineColor = Global.TrendChartLineColorArray[1, i];
                        }
                    }

                    Global.TrendChartLineColorRefreshFlag[1] = true; //Refresh the Plot Line Color                   
                    Global.TrendChartInfoWindowRefreshFlag[1] = true;
                }

                if (Global.TrendChartLineColorArrayInitFlg[2] == true)
                {
                    // This is the same colour reset for instrument 3.
                    Global.TrendChartLineColorArrayInitFlg[2] = false;

                    for (int i = 0; i < 140; i++)
                    {
                        Global.TrendChartLineColorArray[2, i] = Global.TrendChartLineColorInitArray[2, i];
                    }

                    if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            Global.TrendChartChannelDisplay[2, i].LineColor = Global.TrendChartLineColorArray[2, i];
                        }
                    }

                    Global.TrendChartLineColorRefreshFlag[2] = true; //Refresh the Plot Line Color                   
                    Global.TrendChartInfoWindowRefreshFlag[2] = true;
                }

                if (Global.TrendChartLineColorArrayInitFlg[3] == true)
                {
                    // This is the same colour reset for instrument 4.
                    Global.TrendChartLineColorArrayInitFlg[3] = false;

                    for (int i = 0; i < 140; i++)
                    {
                        Global.TrendChartLineColorArray[3, i] = Global.TrendChartLineColorInitArray[3, i];
                    }

                    if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            Global.TrendChartChannelDisplay[3, i].LineColor = Global.TrendChartLineColorArray[3, i];
                        }
                    }

                    Global.TrendChartLineColorRefreshFlag[3] = true; //Refresh the Plot Line Color                   
                    Global.TrendChartInfoWindowRefreshFlag[3] = true;
                }

                //TrendChart-1
                if (Global.TrendChartChannelDisplaySetupFlag[0] == true)
                {
                    // Plot visibility is taken from each channel's Enable setting, in order by
                    // plot index; the display array must have at least as many entries as the
                    // graph has plots.
                    Global.TrendChartChannelDisplaySetupFlag[0] = false;

                    // The Plots.Count check lets a graph with no plots skip the loop; the loop's
                    // own bound would already do the same.
                    if (waveformGraph1.Plots.Count > 0)
                    {
                        // The loop is bounded by Plots.Count, so channels that have no plot are
                        // left unchanged.
                        for (int i = 0; i < waveformGraph1.Plots.Count; i++)
                        {
                            // A plot whose channel has Enable false stays in the graph with its
                            // data but is not drawn, and it can be shown again by a later setup
                            // pass.
                            waveformGraph1.Plots[i].Visible = Global.TrendChartChannelDisplay[0, i].Enable;
                        }
                    }

                    // A visibility change raises only the info window flag; the plot colours are
                    // not touched by this block.
                    Global.TrendChartInfoWindowRefreshFlag[0] = true;
                }

                //TrendChart-2
                if (Global.TrendChartChannelDisplaySetupFlag[1] == true)
                {
                    // This is the same visibility update for graph 2 and instrument 2's entries.
                    Global.TrendChartChannelDisplaySetupFlag[1] = false;

                    if (waveformGraph2.Plots.Count > 0)
                    {
                        for (int i = 0; i < waveformGraph2.Plots.Count; i++)
                        {
                            waveformGraph2.Plots[i].Visible = Global.TrendChartChannelDisplay[1, i].Enable;
                        }
                    }

                    Global.TrendChartInfoWindowRefreshFlag[1] = true;
                }

                //TrendChart-3
                if (Global.TrendChartChannelDisplaySetupFlag[2] == true)
                {
                    // This is the same visibility update for graph 3.
                    Global.TrendChartChannelDisplaySetupFlag[2] = false;

                    if (waveformGraph3.Plots.Count > 0)
                    {
                        for (int i = 0; i < waveformGraph3.Plots.Count; i++)
                        {
                            waveformGraph3.Plots[i].Visible = Global.TrendChartChannelDisplay[2, i].Enable;
                        }
                    }

                    Global.TrendChartInfoWindowRefreshFlag[2] = true;
                }

                //TrendChart-4
                if (Global.TrendChartChannelDisplaySetupFlag[3] == true)
                {
                    // This is the same visibility update for graph 4.
                    Global.TrendChartChannelDisplaySetupFlag[3] = false;

                    if (waveformGraph4.Plots.Count > 0)
                    {
                        for (int i = 0; i < waveformGraph4.Plots.Count; i++)
                        {
                            waveformGraph4.Plots[i].Visible = Global.TrendChartChannelDisplay[3, i].Enable;
                        }
                    }

                    Global.TrendChartInfoWindowRefreshFlag[3] = true;
                }

                //-------------------------------------

                if (Global.TrendChartLineColorRefreshFlag[0] == true)
                {
                    // This loop is bounded by the display count, not by Plots.Count, so the graph
                    // must already have at least that many plots.
                    Global.TrendChartLineColorRefreshFlag[0] = false;

                    if (Global.TrendChartChannelDisplayTotalCount[0] > 0)
                    {
                        // Plot i takes the colour of display entry i, so the plots in the graph
                        // must be in the same order as the channel display entries.
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[0]; i++)
                        {
                            ((NationalInstruments.UI.Plot)waveformGraph1.Plots[i]).LineColor = Global.TrendChartChannelDisplay[0, i].LineColor;
                        }
                    }
                }

                if (Global.TrendChartLineColorRefreshFlag[1] == true)
                {
                    // This is the colour refresh for graph 2.
                    Global.TrendChartLineColorRefreshFlag[1] = false;

                    if (Global.TrendChartChannelDisplayTotalCount[1] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                        {
                            ((NationalInstruments.UI.Plot)waveformGraph2.Plots[i]).LineColor = Global.TrendChartChannelDisplay[1, i].LineColor;
                        }
                    }
                }

                if (Global.TrendChartLineColorRefreshFlag[2] == true)
                {
                    // This is the colour refresh for graph 3.
                    Global.TrendChartLineColorRefreshFlag[2] = false;

                    if (Global.TrendChartChannelDisplayTotalCount[2] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                        {
                            ((NationalInstruments.UI.Plot)waveformGraph3.Plots[i]).LineColor = Global.TrendChartChannelDisplay[2, i].LineColor;
                        }
                    }
                }

                if (Global.TrendChartLineColorRefreshFlag[3] == true)
                {
                    // This is the colour refresh for graph 4.
                    Global.TrendChartLineColorRefreshFlag[3] = false;

                    if (Global.TrendChartChannelDisplayTotalCount[3] > 0)
                    {
                        for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                        {
                            ((NationalInstruments.UI.Plot)waveformGraph4.Plots[i]).LineColor = Global.TrendChartChannelDisplay[3, i].LineColor;
                        }
                    }
                }


                //-----------------------------------------------------
                // Connect Number
                Global.ConnectNumber = 0;
                // ConnectNumber is counted here after the layout code above has already used the
                // previous value; it takes effect on the next tick.
                if (Global.ConnectFlag[0] == true)
                    Global.ConnectNumber++;
                // Each set ConnectFlag entry adds one, so the count runs from 0 to 4. For example,
                // with instruments 1 and 3 connected it is 2, which selects the multi toolbar
                // below and, on the next tick, the multi-instrument branch above.
                if (Global.ConnectFlag[1] == true)
                    Global.ConnectNumber++;
                if (Global.ConnectFlag[2] == true)
                    Global.ConnectNumber++;
                if (Global.ConnectFlag[3] == true)
                    Global.ConnectNumber++;

                //--------------------------------------------

                if (Global.ConnectNumber > 1)
                {
                    // The layout is switched only on a change of Visible, which marks the switch
                    // between single and multi mode, so the controls are not toggled on every
                    // tick.
                    if (toolStripMultiControlButton.Visible == false)
                    {
                        // In multi mode, the per-instrument start/stop and status items give way
                        // to the single multi-control button.
                        toolStripMultiControlButton.Visible = true;
                        toolStripSeparator1.Visible = false;
                        toolStripSeparator2.Visible = false;
                        toolStripSeparator3.Visible = false;
                        toolStripSeparator4.Visible = false;

                        toolStripLabel1.Visible = false;
                        toolStripLabel2.Visible = false;
                        toolStripLabel3.Visible = false;
                        toolStripLabel5.Visible = false;

                        toolStripLabel6.Visible = false;
                        toolStripStartButton.Visible = false;
                        toolStripStopButton.Visible = false;

                        // The status and sweep labels written on the single-instrument path are
                        // hidden as well, so their last text is not shown while several
                        // instruments are connected.
                        ScanStatustoolStripLabel.Visible = false;
                        ScanSweepCounttoolStripLabel.Visible = false;
                        ScanStartMethodtoolStripLabel.Visible = false;
                        ScanEndMethodtoolStripLabel.Visible = false;
                        ScanIntervaltoolStripLabel.Visible = false;
                    }
                }
                else
                {
                    // Going back to one instrument or none restores the single-instrument toolbar.
                    if (toolStripMultiControlButton.Visible == true)
                    {
                        // The same items are shown again. The status and sweep count labels are
                        // rewritten only by the single-instrument path, so they keep their old
                        // text until a tick runs with exactly one instrument connected.
                        toolStripMultiControlButton.Visible = false;
                        toolStripSeparator1.Visible = true;
                        toolStripSeparator2.Visible = true;
                        toolStripSeparator3.Visible = true;
                        toolStripSeparator4.Visible = true;

                        toolStripLabel1.Visible = true;
                        toolStripLabel2.Visible = true;
                        toolStripLabel3.Visible = true;
                        toolStripLabel5.Visible = true;

                        toolStripLabel6.Visible = true;
                        toolStripStartButton.Visible = true;
                        toolStripStopButton.Visible = true;

                        ScanStatustoolStripLabel.Visible = true;
                        ScanSweepCounttoolStripLabel.Visible = true;
                        ScanStartMethodtoolStripLabel.Visible = true;
                        ScanEndMethodtoolStripLabel.Visible = true;
                        ScanIntervaltoolStripLabel.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this tick is shown to the user and the tick ends. The timer
                // keeps running, so the same error can come up again on later ticks.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        // The dialog shows only ex.Message, so the step that failed and the stack
                        // trace are not shown to the user.
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The form is brought to the front after the error dialog closes, in the same way
                // as after the monitor warning.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true }); //TopMost                
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false }); //NotTopMost
            }
        }
    }
}
