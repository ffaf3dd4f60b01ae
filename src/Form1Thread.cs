/*
 * Each tick reads shared flags in Global and applies the work they request to the form's controls,
 * so other code only sets a flag or a number and this handler carries it out. For each of four
 * instruments it finishes first-connect setup once that instrument's ThreadWorker reports
 * SetupFlag 0, turning reported slot model names into card codes and labels. It also rebuilds
 * monitor-channel lists, toggles and refreshes the debug status labels, re-attaches tab pages,
 * shows localized status text and page counts, and locks the language menu during scans. Most
 * flags are cleared once handled, so each request runs once; an exception ends the tick in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Threading;

namespace DAQ_Data_Logger
{
	public partial class Form1
	{
		//定時器
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Records whether any instrument was in its first-connect state during this tick. It
            // starts false on every tick and is read near the end to decide whether timer8 may
            // start, so the first-connect blocks must run before the LanguareRefreshOnce block.
            bool ModelConfigureFlag = false;
            // A single try covers the whole handler. An exception in any step skips every later
            // step of this tick. Flags that were not yet cleared stay set, so their work is tried
            // again on the next tick.
            try
            {
                #region 機種設定 
                // Block for instrument index 0. FirstConnectFlag[0] stays true until the worker
                // reports SetupFlag 0, so the outer statements here repeat on every tick while
                // waiting. The inner setup runs once each time the flag is raised.
                if (Global.FirstConnectFlag[0])
                {
                    ModelConfigureFlag = true;
                    // Marks this instrument's tab as enabled and raises InstrumentTabSetupFlag.
                    // That request is consumed by the tab re-attach pass further down in this same
                    // tick.
                    Global.InstrumentTabEnableFlag[0] = true;
                    Global.InstrumentTabSetupFlag = true;

                    // Assigning Parent places the page in InstrumentTabControl. Only instrument
                    // index 0 also selects tab 0; the other three blocks attach their page without
                    // touching the selection.
                    Instrument1TabPage.Parent = InstrumentTabControl;
                    InstrumentTabControl.SelectedIndex = 0;

                    // The inner setup depends only on this worker's SetupFlag. While it holds any
                    // value other than 0, FirstConnectFlag[0] stays true and this test runs again
                    // on the next tick.
                    if (ThreadWorker1.SetupFlag == 0) //ThreadWorker1 OPEN 後，先經過 SETUP  ，，read_count 要 <= Global.ReadCountMax
                    {//ThreadWorker1.SetupFlag //  0:配置儀器設定中  ; if (ThreadWorker1.SetupFlag == 1) , 1:配置儀器設定完成
                        // The flag is cleared before the remaining steps, so they are not retried
                        // if a later line throws. For example, a DataLogInterval value outside a
                        // NumericUpDown's Minimum..Maximum raises ArgumentOutOfRangeException, and
                        // control goes to the catch with the model mapping below still undone.
                        Global.FirstConnectFlag[0] = false; //FirstConnectFlag == true 時，會反覆執行 InstrumentSetup() 來重新配置儀器
                        ConfigureChannels1.Enabled = true;
                        // ChangeDataLogInterval1 is called with 0 before the four interval
                        // controls are filled. The ValueChanged handlers triggered by the
                        // assignments below therefore run after it.
                        ChangeDataLogInterval1(0);

                        // Setting Value (not Text, which Mono leaves unparsed) raises ValueChanged,
                        // so the toolbar interval and Global.ScanIntervalString follow at once.
                        LogIntervalHour1NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[0];
                        LogIntervalMin1NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[0];
                        LogIntervalSec1NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[0];
                        // The four controls are set one at a time in hour, minute, second,
                        // millisecond order, and each change can raise its own ValueChanged. A
                        // handler that reads all four controls sees the earlier ones already
                        // updated and the later ones still holding their old values.
                        LogIntervalms1NumericUpDown.Value = (decimal)Global.DataLogIntervalms[0];

                        // Demo mode skips name matching. Card codes come straight from the
                        // SimModuleModel arrays, and serial-number and version strings get fixed
                        // text for this instrument index. Those simulated codes must still be
                        // valid indexes into ScanSlotCardLabel, which is used after this if/else.
                        if (Global.DemoTest == true)//use demo
                        {
                            Global.ScanSlot1CardModel[0] = Global.Slot1SimModuleModel[0];
                            Global.ScanSlot2CardModel[0] = Global.Slot2SimModuleModel[0];
                            Global.ScanSlot3CardModel[0] = Global.Slot3SimModuleModel[0];
                            // Each instrument block writes its own fixed set of three serial
                            // strings, one per slot. Nothing in this handler reads them back.
                            Global.Slot1ModelSerialNumberString[0] = "00000011";
                            Global.Slot2ModelSerialNumberString[0] = "00000012";
                            Global.Slot3ModelSerialNumberString[0] = "00000013";
                            Global.Slot1ModelVersionString[0] = "Demo";
                            Global.Slot2ModelVersionString[0] = "Demo";
                            Global.Slot3ModelVersionString[0] = "Demo";
                        }
                        else
                        {
                            //Scan Card 1
                            if ((Global.Slot1ModelNameString[0].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // Each slot name is compared case-insensitively, using the current
                                // culture, against three spellings that share one code. The first
                                // group that matches decides the result. Groups are tested in the
                                // order that assigns 1, 2, 7, 3, 6, 5, 4, so the code is not the
                                // group's position in the chain. Equals is an instance call, so a
                                // null name throws NullReferenceException and ends the tick in the
                                // catch.
                                Global.ScanSlot1CardModel[0] = 1;

                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The second group assigns 2. These numbers are used only as
                                // indexes into ScanSlotCardLabel at the end of this block.
                                Global.ScanSlot1CardModel[0] = 2;
                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // Code 7 is assigned by the third group. ScanSlotCardLabel must
                                // therefore hold at least eight entries (indexes 0–7) for every
                                // matched name to find a label.
                                Global.ScanSlot1CardModel[0] = 7;
                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The fourth group assigns 3. Since the three spellings in a group
                                // are different strings, at most one group can match a given name,
                                // and the order of the tests only affects speed.
                                Global.ScanSlot1CardModel[0] = 3;
                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[0] = 6;
                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[0] = 5;
                            }
                            else if ((Global.Slot1ModelNameString[0].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[0].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The last named group assigns 4. This seven-group chain is
                                // repeated for slots 1, 2 and 3 of each of the four instrument
                                // indexes, twelve copies in all, so adding a card spelling means
                                // editing every copy.
                                Global.ScanSlot1CardModel[0] = 4;
                            }
                            else
                            {
                                // Any name that matches none of the 21 spellings gives code 0, and
                                // the slot later receives the label stored at
                                // ScanSlotCardLabel[0].
                                Global.ScanSlot1CardModel[0] = 0;
                            }

                            //Scan Card 2
                            if ((Global.Slot2ModelNameString[0].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 2 chain uses the same groups and codes as slot 1. It
                                // reads Slot2ModelNameString[0] and writes ScanSlot2CardModel[0],
                                // independently of the slot 1 result.
                                Global.ScanSlot2CardModel[0] = 1;

                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 2;
                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 7;
                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 3;
                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 6;
                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 5;
                            }
                            else if ((Global.Slot2ModelNameString[0].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[0].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[0] = 4;
                            }
                            else
                            {
                                // An unmatched slot 2 name also falls to 0, so each slot always
                                // ends this chain with a code from 0 to 7.
                                Global.ScanSlot2CardModel[0] = 0;
                            }

                            //Scan Card 3
                            if ((Global.Slot3ModelNameString[0].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 3 chain is the third identical copy for instrument
                                // index 0, reading Slot3ModelNameString[0].
                                Global.ScanSlot3CardModel[0] = 1;

                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 2;
                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 7;
                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 3;
                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 6;
                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 5;
                            }
                            else if ((Global.Slot3ModelNameString[0].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[0].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[0] = 4;
                            }
                            else
                            {
                                // After this line all three ScanSlot*CardModel[0] entries have
                                // been set for this instrument, whether by matching or by demo
                                // values.
                                Global.ScanSlot3CardModel[0] = 0;
                            }

                        }//if demo else

                        // The reported names are replaced by the label for their code. From here
                        // on Slot1ModelNameString[0] holds label text, not the instrument's reply.
                        // Example: a slot 1 name in the second group gives code 2, and the name
                        // becomes ScanSlotCardLabel[2].
                        Global.Slot1ModelNameString[0] = ScanSlotCardLabel[Global.ScanSlot1CardModel[0]];
                        Global.Slot2ModelNameString[0] = ScanSlotCardLabel[Global.ScanSlot2CardModel[0]];
                        Global.Slot3ModelNameString[0] = ScanSlotCardLabel[Global.ScanSlot3CardModel[0]];

                        // Requests the LanguareRefreshOnce pass further down, which runs in this
                        // same tick. Because ModelConfigureFlag is already true, that pass may
                        // also start timer8.
                        Global.LanguareRefreshOnceFlag = true;
                    }//if xxxx.SetupFlag == 0

                    // This line runs on every tick in which FirstConnectFlag[0] was true at the
                    // top of the block. That includes ticks where the worker has not yet reported
                    // SetupFlag 0, as well as the tick where setup completes.
                    ScanFunctionStrip.Enabled = true; //Global.FirstConnectFlag[0] == false 後，才可按 START
                    ConfigureChannels1.Enabled = true;
                }//if ( Global.FirstConnectFlag[0] == true )

                // Block for instrument index 1. It follows the same sequence as index 0 using the
                // controls suffixed 2, but it does not change the selected tab.
                if (Global.FirstConnectFlag[1])
                {
                    ModelConfigureFlag = true;
                    Global.InstrumentTabEnableFlag[1] = true;
                    Global.InstrumentTabSetupFlag = true;

                    // The page is re-parented on every tick while the flag is set. Assigning the
                    // same Parent again leaves the page in the control.
                    Instrument2TabPage.Parent = InstrumentTabControl;

                    // ThreadWorker2 is checked on its own. Instruments can therefore finish setup
                    // in different ticks and in any order, and each one raises
                    // LanguareRefreshOnceFlag in the tick it finishes.
                    if (ThreadWorker2.SetupFlag == 0) //ThreadWorker2 OPEN 後，先經過 SETUP  ，，read_count 要 <= Global.ReadCountMax
                    {//ThreadWorker2.SetupFlag //  0:配置儀器設定中  ; 1:配置儀器設定完成
                        // Once this flag is cleared, the whole instrument index 1 block is skipped
                        // on later ticks until FirstConnectFlag[1] is set true again.
                        Global.FirstConnectFlag[1] = false; //FirstConnectFlag == true 時，會反覆執行 InstrumentSetup() 來重新配置儀器
                        ConfigureChannels2.Enabled = true;
                        // Interval handling is per instrument: ChangeDataLogInterval2 here, then
                        // the LogInterval*2 controls filled from index 1 of the DataLogInterval
                        // arrays.
                        ChangeDataLogInterval2(0);

                        LogIntervalHour2NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[1];
                        LogIntervalMin2NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[1];
                        LogIntervalSec2NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[1];
                        LogIntervalms2NumericUpDown.Value = (decimal)Global.DataLogIntervalms[1];

                        // Demo values for this instrument come from index 1 of the SimModuleModel
                        // arrays, together with its own fixed serial strings.
                        if (Global.DemoTest == true)//use demo
                        {
                            Global.ScanSlot1CardModel[1] = Global.Slot1SimModuleModel[1];
                            Global.ScanSlot2CardModel[1] = Global.Slot2SimModuleModel[1];
                            Global.ScanSlot3CardModel[1] = Global.Slot3SimModuleModel[1];
                            Global.Slot1ModelSerialNumberString[1] = "00000021";
                            Global.Slot2ModelSerialNumberString[1] = "00000022";
                            Global.Slot3ModelSerialNumberString[1] = "00000023";
                            Global.Slot1ModelVersionString[1] = "Demo";
                            Global.Slot2ModelVersionString[1] = "Demo";
                            Global.Slot3ModelVersionString[1] = "Demo";
                        }
                        else
                        {
                            //Scan Card 1
                            if ((Global.Slot1ModelNameString[1].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // Instrument index 1 uses the same slot 1 chain with only the
                                // array index changed. A given name yields the same code on every
                                // instrument.
                                Global.ScanSlot1CardModel[1] = 1;

                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 2;
                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 7;
                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 3;
                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 6;
                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 5;
                            }
                            else if ((Global.Slot1ModelNameString[1].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[1].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[1] = 4;
                            }
                            else
                            {
                                // An unmatched slot 1 name on instrument index 1 gives 0, exactly
                                // as on index 0.
                                Global.ScanSlot1CardModel[1] = 0;
                            }

                            //Scan Card 2
                            if ((Global.Slot2ModelNameString[1].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 2 chain for instrument index 1 reads
                                // Slot2ModelNameString[1] and writes ScanSlot2CardModel[1].
                                Global.ScanSlot2CardModel[1] = 1;

                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 2;
                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 7;
                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 3;
                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 6;
                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 5;
                            }
                            else if ((Global.Slot2ModelNameString[1].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[1].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[1] = 4;
                            }
                            else
                            {
                                Global.ScanSlot2CardModel[1] = 0;
                            }

                            //Scan Card 3
                            if ((Global.Slot3ModelNameString[1].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 3 chain for instrument index 1 reads
                                // Slot3ModelNameString[1] and writes ScanSlot3CardModel[1].
                                Global.ScanSlot3CardModel[1] = 1;

                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 2;
                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 7;
                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 3;
                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 6;
                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 5;
                            }
                            else if ((Global.Slot3ModelNameString[1].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[1].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[1] = 4;
                            }
                            else
                            {
                                // After this line all three slot codes for index 1 lie between 0
                                // and 7.
                                Global.ScanSlot3CardModel[1] = 0;
                            }

                        }//if demo else

                        // Index 1's name strings become label text, with the same rule as index 0:
                        // each code must be a valid ScanSlotCardLabel index, or the lookup throws
                        // IndexOutOfRangeException.
                        Global.Slot1ModelNameString[1] = ScanSlotCardLabel[Global.ScanSlot1CardModel[1]];
                        Global.Slot2ModelNameString[1] = ScanSlotCardLabel[Global.ScanSlot2CardModel[1]];
                        Global.Slot3ModelNameString[1] = ScanSlotCardLabel[Global.ScanSlot3CardModel[1]];

                        // Any of the four blocks can raise this one shared flag, so the refresh
                        // pass below runs once per tick however many instruments finish in that
                        // tick.
                        Global.LanguareRefreshOnceFlag = true;
                    }//if xxxx.SetupFlag == 0

                    // Enabling the scan strip is shared across instruments. Any one instrument in
                    // its first-connect state enables it, and this handler never disables it.
                    ScanFunctionStrip.Enabled = true; //Global.FirstConnectFlag[1] == false 後，才可按 START
                    ConfigureChannels2.Enabled = true;
                }//if ( Global.FirstConnectFlag[1] == true )

                // Block for instrument index 2, using ThreadWorker3, Instrument3TabPage and the
                // controls suffixed 3.
                if (Global.FirstConnectFlag[2])
                {
                    ModelConfigureFlag = true;
                    Global.InstrumentTabEnableFlag[2] = true;
                    Global.InstrumentTabSetupFlag = true;

                    // Like index 1, this block attaches its tab page but leaves the selected tab
                    // unchanged.
                    Instrument3TabPage.Parent = InstrumentTabControl;

                    // Waits on ThreadWorker3's SetupFlag. Until it reads 0, the lines after this
                    // inner block still run on each tick.
                    if (ThreadWorker3.SetupFlag == 0) //ThreadWorker3 OPEN 後，先經過 SETUP  ，，read_count 要 <= Global.ReadCountMax
                    {//ThreadWorker3.SetupFlag //  0:配置儀器設定中  ; 1:配置儀器設定完成
                        // Clearing this flag ends index 2's first-connect handling, so later ticks
                        // skip this block.
                        Global.FirstConnectFlag[2] = false; //FirstConnectFlag == true 時，會反覆執行 InstrumentSetup() 來重新配置儀器
                        ConfigureChannels3.Enabled = true;
                        // ChangeDataLogInterval3 is called with 0 before index 2's interval
                        // controls are loaded from DataLogInterval*[2].
                        ChangeDataLogInterval3(0);

                        LogIntervalHour3NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[2];
                        LogIntervalMin3NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[2];
                        LogIntervalSec3NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[2];
                        LogIntervalms3NumericUpDown.Value = (decimal)Global.DataLogIntervalms[2];

                        // Demo setup for index 2 copies codes from the SimModuleModel arrays at
                        // index 2 and writes index 2's fixed serial strings.
                        if (Global.DemoTest == true)//use demo
                        {
                            Global.ScanSlot1CardModel[2] = Global.Slot1SimModuleModel[2];
                            Global.ScanSlot2CardModel[2] = Global.Slot2SimModuleModel[2];
                            Global.ScanSlot3CardModel[2] = Global.Slot3SimModuleModel[2];
                            Global.Slot1ModelSerialNumberString[2] = "00000031";
                            Global.Slot2ModelSerialNumberString[2] = "00000032";
                            Global.Slot3ModelSerialNumberString[2] = "00000033";
                            Global.Slot1ModelVersionString[2] = "Demo";
                            Global.Slot2ModelVersionString[2] = "Demo";
                            Global.Slot3ModelVersionString[2] = "Demo";
                        }
                        else
                        {
                            //Scan Card 1
                            if ((Global.Slot1ModelNameString[2].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // This is the slot 1 chain again, now reading
                                // Slot1ModelNameString[2]; the code values match those of the
                                // other instruments.
                                Global.ScanSlot1CardModel[2] = 1;

                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 2;
                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 7;
                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 3;
                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 6;
                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 5;
                            }
                            else if ((Global.Slot1ModelNameString[2].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[2].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[2] = 4;
                            }
                            else
                            {
                                // An unmatched slot 1 name for index 2 gives 0.
                                Global.ScanSlot1CardModel[2] = 0;
                            }

                            //Scan Card 2
                            if ((Global.Slot2ModelNameString[2].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 2 chain for index 2 writes ScanSlot2CardModel[2].
                                Global.ScanSlot2CardModel[2] = 1;

                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 2;
                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 7;
                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 3;
                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 6;
                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 5;
                            }
                            else if ((Global.Slot2ModelNameString[2].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[2].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[2] = 4;
                            }
                            else
                            {
                                Global.ScanSlot2CardModel[2] = 0;
                            }

                            //Scan Card 3
                            if ((Global.Slot3ModelNameString[2].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 3 chain for index 2 writes ScanSlot3CardModel[2].
                                Global.ScanSlot3CardModel[2] = 1;

                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 2;
                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 7;
                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 3;
                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 6;
                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 5;
                            }
                            else if ((Global.Slot3ModelNameString[2].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[2].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[2] = 4;
                            }
                            else
                            {
                                // After this line index 2's three codes lie between 0 and 7.
                                Global.ScanSlot3CardModel[2] = 0;
                            }

                        }//if demo else

                        // Index 2's name strings are replaced with their labels using the codes
                        // chosen above.
                        Global.Slot1ModelNameString[2] = ScanSlotCardLabel[Global.ScanSlot1CardModel[2]];
                        Global.Slot2ModelNameString[2] = ScanSlotCardLabel[Global.ScanSlot2CardModel[2]];
                        Global.Slot3ModelNameString[2] = ScanSlotCardLabel[Global.ScanSlot3CardModel[2]];

                        Global.LanguareRefreshOnceFlag = true;
                    }//if xxxx.SetupFlag == 0

                    // Each tick where FirstConnectFlag[2] is set re-enables the shared scan strip
                    // and ConfigureChannels3.
                    ScanFunctionStrip.Enabled = true; //Global.FirstConnectFlag[2] == false 後，才可按 START
                    ConfigureChannels3.Enabled = true;
                }//if ( Global.FirstConnectFlag[2] == true )

                // Block for instrument index 3, the last of the four, using ThreadWorker4,
                // Instrument4TabPage and the controls suffixed 4.
                if (Global.FirstConnectFlag[3])
                {
                    ModelConfigureFlag = true;
                    Global.InstrumentTabEnableFlag[3] = true;
                    Global.InstrumentTabSetupFlag = true;

                    // Index 3's tab page is attached here and again by the tab pass later in the
                    // tick, because InstrumentTabEnableFlag[3] is now true.
                    Instrument4TabPage.Parent = InstrumentTabControl;

                    // The inner setup for index 3 waits on ThreadWorker4 reporting SetupFlag 0.
                    if (ThreadWorker4.SetupFlag == 0) //ThreadWorker4 OPEN 後，先經過 SETUP  ，，read_count 要 <= Global.ReadCountMax
                    {//ThreadWorker4.SetupFlag //  0:配置儀器設定中  ; 1:配置儀器設定完成
                        // Clearing this flag makes index 3's inner setup run once for each time
                        // the flag is raised.
                        Global.FirstConnectFlag[3] = false; //FirstConnectFlag == true 時，會反覆執行 InstrumentSetup() 來重新配置儀器
                        ConfigureChannels4.Enabled = true;
                        // ChangeDataLogInterval4 is called with 0 before index 3's interval
                        // controls are loaded from DataLogInterval*[3].
                        ChangeDataLogInterval4(0);

                        LogIntervalHour4NumericUpDown.Value = (decimal)Global.DataLogIntervalHour[3];
                        LogIntervalMin4NumericUpDown.Value = (decimal)Global.DataLogIntervalMin[3];
                        LogIntervalSec4NumericUpDown.Value = (decimal)Global.DataLogIntervalSec[3];
                        LogIntervalms4NumericUpDown.Value = (decimal)Global.DataLogIntervalms[3];

                        // Demo setup for index 3 uses the SimModuleModel arrays at index 3 and its
                        // own fixed serial strings.
                        if (Global.DemoTest == true)//use demo
                        {
                            Global.ScanSlot1CardModel[3] = Global.Slot1SimModuleModel[3];
                            Global.ScanSlot2CardModel[3] = Global.Slot2SimModuleModel[3];
                            Global.ScanSlot3CardModel[3] = Global.Slot3SimModuleModel[3];
                            Global.Slot1ModelSerialNumberString[3] = "00000041";
                            Global.Slot2ModelSerialNumberString[3] = "00000042";
                            Global.Slot3ModelSerialNumberString[3] = "00000043";
                            Global.Slot1ModelVersionString[3] = "Demo";
                            Global.Slot2ModelVersionString[3] = "Demo";
                            Global.Slot3ModelVersionString[3] = "Demo";
                        }
                        else
                        {
                            //Scan Card 1
                            if ((Global.Slot1ModelNameString[3].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // This is the slot 1 chain for index 3, reading
                                // Slot1ModelNameString[3] and writing ScanSlot1CardModel[3].
                                Global.ScanSlot1CardModel[3] = 1;

                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 2;
                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 7;
                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 3;
                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 6;
                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 5;
                            }
                            else if ((Global.Slot1ModelNameString[3].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot1ModelNameString[3].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot1CardModel[3] = 4;
                            }
                            else
                            {
                                // An unmatched slot 1 name for index 3 gives 0.
                                Global.ScanSlot1CardModel[3] = 0;
                            }

                            //Scan Card 2
                            if ((Global.Slot2ModelNameString[3].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 2 chain for index 3 writes ScanSlot2CardModel[3].
                                Global.ScanSlot2CardModel[3] = 1;

                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 2;
                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 7;
                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 3;
                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 6;
                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 5;
                            }
                            else if ((Global.Slot2ModelNameString[3].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot2ModelNameString[3].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot2CardModel[3] = 4;
                            }
                            else
                            {
                                Global.ScanSlot2CardModel[3] = 0;
                            }

                            //Scan Card 3
                            if ((Global.Slot3ModelNameString[3].Equals("DAQ-901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7901", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM301", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                // The slot 3 chain for index 3 writes ScanSlot3CardModel[3].
                                Global.ScanSlot3CardModel[3] = 1;

                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7904", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM304", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 2;
                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7908", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM308", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 7;
                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7900", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM300", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 3;
                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7902", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM302", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 6;
                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7903", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM303", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 5;
                            }
                            else if ((Global.Slot3ModelNameString[3].Equals("DAQ-909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DAQ-7909", StringComparison.CurrentCultureIgnoreCase) == true) || (Global.Slot3ModelNameString[3].Equals("DM309", StringComparison.CurrentCultureIgnoreCase) == true))
                            {
                                Global.ScanSlot3CardModel[3] = 4;
                            }
                            else
                            {
                                // After this line all twelve chains' worth of codes, three slots
                                // by four instruments, follow the same 0–7 mapping.
                                Global.ScanSlot3CardModel[3] = 0;
                            }

                        }//if demo else

                        // Index 3's name strings become labels. After this, none of the four
                        // instruments holds a raw reported name for a slot it has finished setting
                        // up.
                        Global.Slot1ModelNameString[3] = ScanSlotCardLabel[Global.ScanSlot1CardModel[3]];
                        Global.Slot2ModelNameString[3] = ScanSlotCardLabel[Global.ScanSlot2CardModel[3]];
                        Global.Slot3ModelNameString[3] = ScanSlotCardLabel[Global.ScanSlot3CardModel[3]];

                        // Index 3 is the last block to set this flag before the refresh pass
                        // checks it later in this tick.
                        Global.LanguareRefreshOnceFlag = true;
                    }//if xxxx.SetupFlag == 0

                    // The scan strip and ConfigureChannels4 are enabled on each tick where
                    // FirstConnectFlag[3] was true.
                    ScanFunctionStrip.Enabled = true; //Global.FirstConnectFlag[3] == false 後，才可按 START
                    ConfigureChannels4.Enabled = true;
                }//if ( Global.FirstConnectFlag[3] == true )
                #endregion 機種設定 

                #region //ThreadSchedule  Monitor Channel List
                // Rebuilds instrument index 0's monitor combo when requested. Index 0 is always
                // "OFF", followed by each switched-on channel of slots 1, 2 and 3 in that order.
                // The entry whose CardNumber equals ScanMonitorChannel[0] becomes selected; if
                // that channel is switched off, OFF is selected instead.
                if (Global.ScanMonitorChannelListRefreshFlag[0] == true)
                {
                    // Clearing first keeps repeated refreshes from appending duplicates. The OFF
                    // entry is re-added straight away so that index 0 always means OFF.
                    Monitor1ChanneltoolStripComboBox.Items.Clear();
                    Monitor1ChanneltoolStripComboBox.Items.Add("OFF"); //井字號OFF

                    // The greater-than-zero test only guards the loop. A total of zero or less
                    // adds nothing from this slot.
                    if ((Global.ScanSlot1TotalChannel[0] > 0))
                    {
                        // Count covers the first ScanSlot1TotalChannel[0] entries in row 0 of the
                        // 2-D parameter array. That total must not exceed the array's second
                        // dimension, or the access throws and the tick ends in the catch.
                        for (int Count = 0; Count < Global.ScanSlot1TotalChannel[0]; Count++)
                        {
                            if (Global.ScanSlot1ChannelParameter[0, Count].CH_On == true)
                            {
                                Monitor1ChanneltoolStripComboBox.Items.Add(Global.ScanSlot1ChannelParameter[0, Count].CardNumberStr);
                                if (Global.ScanSlot1ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                                {
                                    // After Add, Items.Count - 1 is the index of the entry just
                                    // added. It differs from the channel's position because
                                    // switched-off channels are not listed. Example: channels 0
                                    // and 2 on, channel 1 off, and the monitored number equal to
                                    // channel 2's CardNumber: the items become OFF, ch0, ch2, and
                                    // SelectedIndex becomes 2.
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = Monitor1ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot1ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                            {
                                // A switched-off channel has no entry in the list, so when it
                                // carries the monitored number the selection falls back to OFF.
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot1TotalChannel[0] ; Count++)
                    }//if (Global.ScanSlot1TotalChannel[0] > 0)

                    // Slot 2 channels are appended after slot 1's, so their combo indexes continue
                    // from the last slot 1 entry.
                    if ((Global.ScanSlot2TotalChannel[0] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot2TotalChannel[0]; Count++)
                        {
                            if (Global.ScanSlot2ChannelParameter[0, Count].CH_On == true)
                            {
                                Monitor1ChanneltoolStripComboBox.Items.Add(Global.ScanSlot2ChannelParameter[0, Count].CardNumberStr);
                                if (Global.ScanSlot2ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                                {
                                    // If several listed channels share the monitored CardNumber,
                                    // the last one wins, because each match overwrites
                                    // SelectedIndex.
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = Monitor1ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot2ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                            {
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot2TotalChannel[0] ; Count++)
                    }//if (Global.ScanSlot2TotalChannel[0] > 0)

                    // Slot 3 channels come last in the list, after every enabled slot 1 and slot 2
                    // channel.
                    if ((Global.ScanSlot3TotalChannel[0] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot3TotalChannel[0]; Count++)
                        {
                            if (Global.ScanSlot3ChannelParameter[0, Count].CH_On == true)
                            {
                                Monitor1ChanneltoolStripComboBox.Items.Add(Global.ScanSlot3ChannelParameter[0, Count].CardNumberStr);
                                if (Global.ScanSlot3ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                                {
                                    Monitor1ChanneltoolStripComboBox.SelectedIndex = Monitor1ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot3ChannelParameter[0, Count].CardNumber == Global.ScanMonitorChannel[0])
                            {
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot3TotalChannel[0] ; Count++)
                    }//if (Global.ScanSlot3TotalChannel[0] > 0)

                    {
                        // This check runs after all three slots, so it overrides any match found
                        // above. With monitoring disabled the combo shows OFF even when the
                        // monitored channel is listed.
                        if (Global.ScanMonitorEnableFlag[0] == false)
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                        }
                    }
                    // Clearing the flag after the rebuild makes it a one-shot request. If anything
                    // above throws, the flag stays true and the rebuild runs again on the next
                    // tick.
                    Global.ScanMonitorChannelListRefreshFlag[0] = false;
                }//if (Global.ScanMonitorChannelListRefreshFlag[0] == true)


                // Same rebuild for instrument index 1 into Monitor2ChanneltoolStripComboBox, using
                // row 1 of the parameter arrays and ScanMonitorChannel[1].
                if (Global.ScanMonitorChannelListRefreshFlag[1] == true)
                {
                    Monitor2ChanneltoolStripComboBox.Items.Clear();
                    Monitor2ChanneltoolStripComboBox.Items.Add("OFF"); //井字號OFF

                    // Each slot total is read per instrument, so instrument index 1's list can
                    // differ in length from index 0's.
                    if ((Global.ScanSlot1TotalChannel[1] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot1TotalChannel[1]; Count++)
                        {
                            if (Global.ScanSlot1ChannelParameter[1, Count].CH_On == true)
                            {
                                Monitor2ChanneltoolStripComboBox.Items.Add(Global.ScanSlot1ChannelParameter[1, Count].CardNumberStr);
                                if (Global.ScanSlot1ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                                {
                                    // Each SelectedIndex assignment that changes the index raises
                                    // the combo's SelectedIndexChanged event. A handler can
                                    // therefore run several times during one rebuild, seeing a
                                    // partly built list.
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = Monitor2ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot1ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                            {
                                // Falls back to OFF when the monitored channel for index 1 exists
                                // but is switched off.
                                Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;//OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot1TotalChannel[1] ; Count++)
                    }//if (Global.ScanSlot1TotalChannel[1] > 0)

                    if ((Global.ScanSlot2TotalChannel[1] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot2TotalChannel[1]; Count++)
                        {
                            if (Global.ScanSlot2ChannelParameter[1, Count].CH_On == true)
                            {
                                Monitor2ChanneltoolStripComboBox.Items.Add(Global.ScanSlot2ChannelParameter[1, Count].CardNumberStr);
                                if (Global.ScanSlot2ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = Monitor2ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot2ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                            {
                                Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot2TotalChannel[1] ; Count++)
                    }//if (Global.ScanSlot2TotalChannel[1] > 0)

                    // Slot 3 entries for index 1 are appended last, after slots 1 and 2.
                    if ((Global.ScanSlot3TotalChannel[1] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot3TotalChannel[1]; Count++)
                        {
                            if (Global.ScanSlot3ChannelParameter[1, Count].CH_On == true)
                            {
                                Monitor2ChanneltoolStripComboBox.Items.Add(Global.ScanSlot3ChannelParameter[1, Count].CardNumberStr);
                                if (Global.ScanSlot3ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                                {
                                    Monitor2ChanneltoolStripComboBox.SelectedIndex = Monitor2ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot3ChannelParameter[1, Count].CardNumber == Global.ScanMonitorChannel[1])
                            {
                                Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot3TotalChannel[1] ; Count++)
                    }//if (Global.ScanSlot3TotalChannel[1] > 0)

                    {
                        // Index 1's monitor-enable flag forces OFF after the list is built,
                        // overriding any match.
                        if (Global.ScanMonitorEnableFlag[1] == false)
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                        }
                    }
                    // Index 1's rebuild request is cleared only after the list and selection are
                    // complete.
                    Global.ScanMonitorChannelListRefreshFlag[1] = false;
                }//if (Global.ScanMonitorChannelListRefreshFlag[1] == true)


                // Same rebuild for instrument index 2 into Monitor3ChanneltoolStripComboBox,
                // driven by ScanMonitorChannel[2].
                if (Global.ScanMonitorChannelListRefreshFlag[2] == true)
                {
                    Monitor3ChanneltoolStripComboBox.Items.Clear();
                    Monitor3ChanneltoolStripComboBox.Items.Add("OFF"); //井字號OFF

                    // Slot 1 channels of index 2 are listed first, directly after OFF.
                    if ((Global.ScanSlot1TotalChannel[2] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot1TotalChannel[2]; Count++)
                        {
                            if (Global.ScanSlot1ChannelParameter[2, Count].CH_On == true)
                            {
                                Monitor3ChanneltoolStripComboBox.Items.Add(Global.ScanSlot1ChannelParameter[2, Count].CardNumberStr);
                                if (Global.ScanSlot1ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = Monitor3ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot1ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;//OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot1TotalChannel[2] ; Count++)
                    }//if (Global.ScanSlot1TotalChannel[2] > 0)

                    // Slot 2 channels of index 2 follow slot 1's.
                    if ((Global.ScanSlot2TotalChannel[2] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot2TotalChannel[2]; Count++)
                        {
                            if (Global.ScanSlot2ChannelParameter[2, Count].CH_On == true)
                            {
                                Monitor3ChanneltoolStripComboBox.Items.Add(Global.ScanSlot2ChannelParameter[2, Count].CardNumberStr);
                                if (Global.ScanSlot2ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = Monitor3ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot2ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot2TotalChannel[2] ; Count++)
                    }//if (Global.ScanSlot2TotalChannel[2] > 0)

                    if ((Global.ScanSlot3TotalChannel[2] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot3TotalChannel[2]; Count++)
                        {
                            if (Global.ScanSlot3ChannelParameter[2, Count].CH_On == true)
                            {
                                Monitor3ChanneltoolStripComboBox.Items.Add(Global.ScanSlot3ChannelParameter[2, Count].CardNumberStr);
                                if (Global.ScanSlot3ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                                {
                                    Monitor3ChanneltoolStripComboBox.SelectedIndex = Monitor3ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot3ChannelParameter[2, Count].CardNumber == Global.ScanMonitorChannel[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot3TotalChannel[2] ; Count++)
                    }//if (Global.ScanSlot3TotalChannel[2] > 0)

                    {
                        // With ScanMonitorEnableFlag[2] false, index 2's combo ends on OFF.
                        if (Global.ScanMonitorEnableFlag[2] == false)
                        {
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                        }
                    }
                    // Index 2's rebuild is one-shot; the flag must be raised again for another
                    // rebuild.
                    Global.ScanMonitorChannelListRefreshFlag[2] = false;
                }//if (Global.ScanMonitorChannelListRefreshFlag[2] == true)


                // Same rebuild for instrument index 3 into Monitor4ChanneltoolStripComboBox,
                // driven by ScanMonitorChannel[3].
                if (Global.ScanMonitorChannelListRefreshFlag[3] == true)
                {
                    Monitor4ChanneltoolStripComboBox.Items.Clear();
                    Monitor4ChanneltoolStripComboBox.Items.Add("OFF"); //井字號OFF

                    // Index 3's slot 1 channels are listed first, directly after OFF.
                    if ((Global.ScanSlot1TotalChannel[3] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot1TotalChannel[3]; Count++)
                        {
                            if (Global.ScanSlot1ChannelParameter[3, Count].CH_On == true)
                            {
                                Monitor4ChanneltoolStripComboBox.Items.Add(Global.ScanSlot1ChannelParameter[3, Count].CardNumberStr);
                                if (Global.ScanSlot1ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = Monitor4ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot1ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;//OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot1TotalChannel[3] ; Count++)
                    }//if (Global.ScanSlot1TotalChannel[3] > 0)

                    if ((Global.ScanSlot2TotalChannel[3] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot2TotalChannel[3]; Count++)
                        {
                            if (Global.ScanSlot2ChannelParameter[3, Count].CH_On == true)
                            {
                                Monitor4ChanneltoolStripComboBox.Items.Add(Global.ScanSlot2ChannelParameter[3, Count].CardNumberStr);
                                if (Global.ScanSlot2ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = Monitor4ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot2ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot2TotalChannel[3] ; Count++)
                    }//if (Global.ScanSlot2TotalChannel[3] > 0)

                    // Index 3's slot 3 channels are listed last.
                    if ((Global.ScanSlot3TotalChannel[3] > 0))
                    {
                        for (int Count = 0; Count < Global.ScanSlot3TotalChannel[3]; Count++)
                        {
                            if (Global.ScanSlot3ChannelParameter[3, Count].CH_On == true)
                            {
                                Monitor4ChanneltoolStripComboBox.Items.Add(Global.ScanSlot3ChannelParameter[3, Count].CardNumberStr);
                                if (Global.ScanSlot3ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                                {
                                    Monitor4ChanneltoolStripComboBox.SelectedIndex = Monitor4ChanneltoolStripComboBox.Items.Count - 1;//井字號OFF 要 加 1
                                }
                            }
                            else if (Global.ScanSlot3ChannelParameter[3, Count].CardNumber == Global.ScanMonitorChannel[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                            }
                        }//for (int Count = 0; Count < Global.ScanSlot3TotalChannel[3] ; Count++)
                    }//if (Global.ScanSlot3TotalChannel[3] > 0)

                    {
                        // Disabled monitoring for index 3 overrides any match and selects OFF.
                        if (Global.ScanMonitorEnableFlag[3] == false)
                        {
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;//井字號OFF
                        }
                    }
                    // Index 3's rebuild request is cleared only after the combo is complete.
                    Global.ScanMonitorChannelListRefreshFlag[3] = false;
                }//if (Global.ScanMonitorChannelListRefreshFlag[3] == true)
                #endregion  ThreadSchedule Monitor Channel List

                #region 整體狀態                
                // DebugChangeFlag is a one-shot toggle request. Each time it is seen, the debug
                // display flips between shown and hidden, so setting it twice between ticks still
                // gives a single flip.
                if (Global.DebugChangeFlag == true)
                {
                    Global.DebugChangeFlag = false;
                    // StatusBarDebugDisplayFlag records the current state, and the branch taken
                    // flips it. The five labels are always shown or hidden together.
                    if (Global.StatusBarDebugDisplayFlag == true)
                    {
                        // Hiding leaves the labels' last text in place; it is refreshed again once
                        // they are shown.
                        Global.StatusBarDebugDisplayFlag = false;

                        ReadCounttoolStripStatusLabel.Visible = false;
                        Debug2toolStripStatusLabel.Visible = false;
                        VisaTimeoutErrortoolStripStatusLabel.Visible = false;
                        VisaOtherErrortoolStripStatusLabel.Visible = false;
                        VisaReadErrorCounttoolStripStatusLabel.Visible = false;
                    }
                    else
                    {
                        // Showing sets the flag that the refresh step just below checks, so the
                        // labels get fresh text in this same tick.
                        Global.StatusBarDebugDisplayFlag = true;

                        ReadCounttoolStripStatusLabel.Visible = true;
                        Debug2toolStripStatusLabel.Visible = true;
                        VisaTimeoutErrortoolStripStatusLabel.Visible = true;
                        VisaOtherErrortoolStripStatusLabel.Visible = true;
                        VisaReadErrorCounttoolStripStatusLabel.Visible = true;
                    }

                }//if (Global.DebugChangeFlag == true)

                // While the debug labels are visible, their text is rewritten on every tick, not
                // only when a value changes.
                if (Global.StatusBarDebugDisplayFlag == true)
                {
                    // The format is the count followed by the maximum in parentheses, with en-US
                    // digits. For example, ReadScanCountSave[0] = 12 and ReadScanCountMax[0] = 50
                    // give "12(50)". Only instrument index 0 appears here.
                    ReadCounttoolStripStatusLabel.Text = ReadScanCountSave[0].ToString(new CultureInfo("en-US")) + "(" + ReadScanCountMax[0].ToString(new CultureInfo("en-US")) + ")";
                    // Shows waveformGraphCount for instrument index 0 only.
                    Debug2toolStripStatusLabel.Text = waveformGraphCount[0].ToString(new CultureInfo("en-US"));

                    // The four instruments' timeout counts are joined with ':' in index order;
                    // counts 0, 3, 0, 1 give "0:3:0:1". A char added to a string is appended as
                    // text.
                    VisaTimeoutErrortoolStripStatusLabel.Text = Global.VisaTimeoutErrorCount[0].ToString(new CultureInfo("en-US")) + ':' + Global.VisaTimeoutErrorCount[1].ToString(new CultureInfo("en-US")) + ':' + Global.VisaTimeoutErrorCount[2].ToString(new CultureInfo("en-US")) + ':' + Global.VisaTimeoutErrorCount[3].ToString(new CultureInfo("en-US"));

                    // The other-error counts use the same four-part ':' format and index order as
                    // the timeout label.
                    VisaOtherErrortoolStripStatusLabel.Text = Global.VisaOtherErrorCount[0].ToString(new CultureInfo("en-US")) + ':' + Global.VisaOtherErrorCount[1].ToString(new CultureInfo("en-US")) + ':' + Global.VisaOtherErrorCount[2].ToString(new CultureInfo("en-US")) + ':' + Global.VisaOtherErrorCount[3].ToString(new CultureInfo("en-US"));

                    // The read-error total shown here is for instrument index 0 only.
                    VisaReadErrorCounttoolStripStatusLabel.Text = Global.ScanReadErrorTotalCount[0].ToString(new CultureInfo("en-US"));
                }


                // Consumes the request raised by any first-connect block. Every instrument whose
                // enable flag is true gets its page attached, so pages for instruments set up in
                // earlier ticks are attached again too.
                if (Global.InstrumentTabSetupFlag == true)
                {
                    Global.InstrumentTabSetupFlag = false;

                    // Pages are attached in index order 0 to 3. Nothing in this pass removes a
                    // page whose enable flag is false.
                    if (Global.InstrumentTabEnableFlag[0] == true)
                    {
                        Instrument1TabPage.Parent = InstrumentTabControl;
                    }

                    if (Global.InstrumentTabEnableFlag[1] == true)
                    {
                        Instrument2TabPage.Parent = InstrumentTabControl;
                    }

                    if (Global.InstrumentTabEnableFlag[2] == true)
                    {
                        Instrument3TabPage.Parent = InstrumentTabControl;
                    }

                    if (Global.InstrumentTabEnableFlag[3] == true)
                    {
                        Instrument4TabPage.Parent = InstrumentTabControl;
                    }
                }//if (Global.InstrumentTabSetupFlag == true)

                // LanguareRefreshOnce is run with the current language through this.Invoke, which
                // does not return until the delegate has finished. This method never resets
                // LanguareRefreshOnceFlag.
                if (Global.LanguareRefreshOnceFlag == true)
                {
                    // The language value is passed as the single argument of the
                    // LanguareRefreshOnceHandler delegate.
                    this.Invoke(new LanguareRefreshOnceHandler(LanguareRefreshOnce), new object[] { Global.Languare });

                    // Demo mode clears InstrumentLastParameterFlag, so the timer8 branch below
                    // cannot start while demo is on.
                    if (Global.DemoTest == true)
                    {
                        Global.InstrumentLastParameterFlag = false;
                    }

                    // timer8 starts only in a tick where some first-connect block ran
                    // (ModelConfigureFlag) and InstrumentLastParameterFlag was set. Clearing that
                    // flag first keeps later ticks from starting it again.
                    if ((ModelConfigureFlag == true) && (Global.InstrumentLastParameterFlag == true))
                    {
                        Global.InstrumentLastParameterFlag = false;
                        timer8.Enabled = true;
                    }

                }//if (Global.LanguareRefreshOnceFlag == true)

                // Status-text requests for instrument index 0. Codes 1, 2 and 3 choose a message;
                // Languare 1 gives Traditional Chinese text, 2 Simplified Chinese, and any other
                // value English. A positive code other than 1–3 matches no case and is discarded
                // without changing the label.
                if (Global.StatusToolStripTextChange[0] > 0)
                {
                    // Codes 1, 2 and 3 lead to three distinct messages, each available in three
                    // languages.
                    switch (Global.StatusToolStripTextChange[0])
                    {
                        case 1:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "重置機器(1)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "重置机器(1)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Machine Reset(1)..";
                                    break;
                            }
                            break;

                        case 2:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "設定開關(1)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "设定开关(1)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Switch setting(1)..";
                                    break;
                            }
                            break;

                        case 3:
                            switch (Global.Languare)
                            {
                                case 1:
                                    // The number in parentheses is fixed per block, from (1) for
                                    // instrument index 0 up to (4) for index 3.
                                    StatustoolStripStatusLabel.Text = "參數設定中(1)，請稍候..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "参数设定中(1)，请稍候..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Parameter Setup(1) , Please wait...";
                                    break;
                            }
                            break;
                    }//switch (Global.StatusToolStripTextChange[0])
                    // The request is reset to 0 whether or not a case matched, so each request
                    // changes the label at most once.
                    Global.StatusToolStripTextChange[0] = 0;
                }


                // All four instruments write to the same StatustoolStripStatusLabel. When several
                // codes are pending in one tick, the highest index among them is handled last, and
                // its text is what stays shown.
                if (Global.StatusToolStripTextChange[1] > 0)
                {
                    switch (Global.StatusToolStripTextChange[1])
                    {
                        case 1:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "重置機器(2)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "重置机器(2)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Machine Reset(2)..";
                                    break;
                            }
                            break;

                        case 2:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "設定開關(2)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "设定开关(2)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Switch setting(2)..";
                                    break;
                            }
                            break;

                        case 3:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "參數設定中(2)，請稍候..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "参数设定中(2)，请稍候..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Parameter Setup(2) , Please wait...";
                                    break;
                            }
                            break;
                    }//switch (Global.StatusToolStripTextChange[1])
                    Global.StatusToolStripTextChange[1] = 0;
                }


                // Instrument index 2's status request, shown with (3) in the text.
                if (Global.StatusToolStripTextChange[2] > 0)
                {
                    switch (Global.StatusToolStripTextChange[2])
                    {
                        case 1:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "重置機器(3)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "重置机器(3)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Machine Reset(3)..";
                                    break;
                            }
                            break;

                        case 2:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "設定開關(3)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "设定开关(3)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Switch setting(3)..";
                                    break;
                            }
                            break;

                        case 3:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "參數設定中(3)，請稍候..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "参数设定中(3)，请稍候..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Parameter Setup(3) , Please wait...";
                                    break;
                            }
                            break;
                    }//switch (Global.StatusToolStripTextChange[2])
                    Global.StatusToolStripTextChange[2] = 0;
                }

                // Instrument index 3's status request is handled last, so its text wins over any
                // other pending request in the same tick.
                if (Global.StatusToolStripTextChange[3] > 0)
                {
                    switch (Global.StatusToolStripTextChange[3])
                    {
                        case 1:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "重置機器(4)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "重置机器(4)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Machine Reset(4)..";
                                    break;
                            }
                            break;

                        case 2:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "設定開關(4)..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "设定开关(4)..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Switch setting(4)..";
                                    break;
                            }
                            break;

                        case 3:
                            switch (Global.Languare)
                            {
                                case 1:
                                    StatustoolStripStatusLabel.Text = "參數設定中(4)，請稍候..";
                                    break;

                                case 2:
                                    StatustoolStripStatusLabel.Text = "参数设定中(4)，请稍候..";
                                    break;

                                default:
                                    StatustoolStripStatusLabel.Text = "Parameter Setup(4) , Please wait...";
                                    break;
                            }
                            break;
                    }//switch (Global.StatusToolStripTextChange[3])
                    // Resetting to 0 also stops index 3's text from being written again on later
                    // ticks.
                    Global.StatusToolStripTextChange[3] = 0;
                }


                // Page counters for instrument index 0's log view. The total and current page
                // numbers are written with en-US formatting to one label and text box, and a
                // second label and text box copy that first pair's Text, so both always match.
                if (Global.DataLogViewTotalPageRefreshFlag[0] == true)
                {
                    Global.DataLogViewTotalPageRefreshFlag[0] = false;

                    LogTotalPageToolStripLabel1.Text = Global.DataLogViewTotalPage[0].ToString(new CultureInfo("en-US"));
                    // The copy reads the Text just written rather than formatting again, so the
                    // two labels cannot differ.
                    LogTotalPage1ToolStripLabel1.Text = LogTotalPageToolStripLabel1.Text;

                    LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                    // The current-page text box is copied the same way. Any page number typed by
                    // the user is overwritten whenever this refresh runs.
                    LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                }
                // Instrument index 1's page counters, written to the controls suffixed 2.
                if (Global.DataLogViewTotalPageRefreshFlag[1] == true)
                {
                    Global.DataLogViewTotalPageRefreshFlag[1] = false;

                    LogTotalPageToolStripLabel2.Text = Global.DataLogViewTotalPage[1].ToString(new CultureInfo("en-US"));
                    LogTotalPage1ToolStripLabel2.Text = LogTotalPageToolStripLabel2.Text;

                    LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                }
                // Instrument index 2's page counters, written to the controls suffixed 3.
                if (Global.DataLogViewTotalPageRefreshFlag[2] == true)
                {
                    Global.DataLogViewTotalPageRefreshFlag[2] = false;

                    LogTotalPageToolStripLabel3.Text = Global.DataLogViewTotalPage[2].ToString(new CultureInfo("en-US"));
                    LogTotalPage1ToolStripLabel3.Text = LogTotalPageToolStripLabel3.Text;

                    LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                }
                // Instrument index 3's page counters, written to the controls suffixed 4.
                if (Global.DataLogViewTotalPageRefreshFlag[3] == true)
                {
                    Global.DataLogViewTotalPageRefreshFlag[3] = false;

                    LogTotalPageToolStripLabel4.Text = Global.DataLogViewTotalPage[3].ToString(new CultureInfo("en-US"));
                    LogTotalPage1ToolStripLabel4.Text = LogTotalPageToolStripLabel4.Text;

                    LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                }
                #endregion 整體狀態

                // Disable language selection while scanning
                if (Global.ScanStartFlag[0] || Global.ScanStartFlag[1] || Global.ScanStartFlag[2] || Global.ScanStartFlag[3])
                {
                    // The language menu is disabled while any of the four instruments is scanning.
                    languareToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // The menu is re-enabled only when all four ScanStartFlag entries are false.
                    // This is checked on every tick that reaches this point without an exception.
                    languareToolStripMenuItem.Enabled = true; 
                }

            }//try
            catch (Exception ex)
            {

                // The exception message is shown in a modal box titled in the current language,
                // and MessageBox.Show does not return until it is closed. Flags that were not
                // cleared before the exception stay set, so the same failure can recur and show
                // another box on the next tick.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // These calls run only after the message box is closed. FormTopMost is invoked
                // twice in order, with true first and then false, so false is the last value
                // passed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }//catch (Exception ex)
        }//private void timer2_Tick( object sender , EventArgs e )
	}//END: class Form1
}//namespace DAQ_Data_Logger
