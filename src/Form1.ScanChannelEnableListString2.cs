/*
 * Rebuilds the enabled-channel bookkeeping held at index 1 of the Global arrays and refreshes the
 * controls with the "2" suffix to match. It walks the channel parameters of slots 1 to 4 in order.
 * Slots 1 to 3 feed both the enabled-channel list and ComputerList, while slot 4 feeds only the
 * enabled list and adjusts each slot-4 channel's ChannelSelectList against ComputerList. Three
 * combo boxes, the waveformGraph2 plots and TrendChartChannelDisplay are then rebuilt from the
 * same ordered set, so position i means the same channel in each of them. Any exception is caught
 * and shown in a message box with a language-dependent title.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Security;
using System.Configuration.Assemblies;
using System.Media;
using System.Reflection.Emit;
using System.Resources;
using System.Security.Permissions;
using System.Xml.Serialization;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using Microsoft.Win32;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// When init is true and at least one channel is enabled, the three combo boxes get a
        /// selected index; with no enabled channel the "NONE" entry is selected whatever init is.
        /// </summary>
        private void ScanChannelEnableListString2(bool init)
        {
            // The counters restart at zero so every call rebuilds the lists from scratch. The
            // cursor indices are forced to 0, so any selection made later lands on the first item.
            Global.ScanChannelEnableListStringCount[1] = 0;
            Global.GraphPriXCursorChannelIndex[1] = 0;
            Global.GraphSecXCursorChannelIndex[1] = 0;

            try
            {
                // ComputerList must be fully built by the slot 1 to 3 loops before the slot-4 loop
                // reads it, both its entry 0 and its total count.
                Global.ComputerListTotalCount[1] = 0;

                // Each enabled slot-1 channel is written at the current count of both lists, which
                // then advance, so both lists keep the enabled channels in slot-then-channel
                // order.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelEnableListString[1, Global.ScanChannelEnableListStringCount[1]++] = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                        // The ComputerList count is post-incremented only on the last of the three
                        // assignments, so Enable, Channel and Function all land in the same entry.
                        // Example: with the count at 2, all three fields go to entry 2 and the
                        // count becomes 3.
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Enable = false;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Channel = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]++].Function = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;
                    }
                }

                // Same as slot 1; slot-2 channels are appended after all enabled slot-1 channels.
                for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelEnableListString[1, Global.ScanChannelEnableListStringCount[1]++] = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Enable = false;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Channel = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]++].Function = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;
                    }
                }

                // Same again for slot 3. This is the last slot that contributes to ComputerList.
                for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelEnableListString[1, Global.ScanChannelEnableListStringCount[1]++] = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Enable = false;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]].Channel = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                        Global.ComputerList[1, Global.ComputerListTotalCount[1]++].Function = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;
                    }
                }

                // Slot-4 channels are not added to ComputerList. Each one's ChannelSelectList is
                // either reset or restored against the list built above, and then the channel
                // itself may join the enabled list.
                for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                {
                    // Reset case: the channel's stored list size differs from the current
                    // ComputerList count, no parameter load is in progress, and Init is set.
                    // Example: ComputerList now has 5 entries but the channel stored 3, so its
                    // selections are discarded.
                    if (Global.ComputerListTotalCount[1] != Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectListCount && !Global.LoadParameterFlag && Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Init)
                    {
                        // All 140 entries are cleared. ChannelA and ChannelB are reset to the
                        // first ComputerList channel, parsed as an integer with en-US rules.
                        // Convert.ToInt32 throws FormatException if that text is not a whole
                        // number, and the catch block below reports it.
                        Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectListCount = 0;
                        for (int kk = 0; kk < 140; kk++)
                        {
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelA = Convert.ToInt32(Global.ComputerList[1, 0].Channel, new System.Globalization.CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelB = Convert.ToInt32(Global.ComputerList[1, 0].Channel, new System.Globalization.CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelAStr = Global.ComputerList[1, 0].Channel;
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelBStr = Global.ComputerList[1, 0].Channel;
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Enable = false;
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Function = "";
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Channel = "";
                        }
                    }
                    else if (Global.LoadParameterFlag && Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectListCount == Global.ComputerListTotalCount[1])
                    {
                        // Restore case, used during a parameter load when the stored list size
                        // still equals the current ComputerList count. All 140 ComputerList
                        // entries are copied into the channel's list, and the saved per-slot
                        // selections then switch Enable back on.
                        for (int jj = 0; jj < 140; jj++)
                        {
                            Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[jj] = Global.ComputerList[1, jj];
                        }
                        // A zero count skips the matching. Each saved Slot1ChannelSelect number is
                        // turned into en-US text before it is compared with the list's Channel
                        // strings.
                        if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot1ChannelSelectCount > 0)
                        {
                            for (int ll = 0; ll < Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot1ChannelSelectCount; ll++)
                            {
                                string temp = Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot1ChannelSelect[ll].ToString(new System.Globalization.CultureInfo("en-US"));
                                for (int kk = 0; kk < 140; kk++)
                                {
                                    // This is an exact string compare over all 140 entries, and
                                    // every matching entry is enabled. Example: a saved value of 7
                                    // becomes "7" and enables each entry whose Channel is "7".
                                    if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Channel == temp)
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Enable = true;
                                    }
                                }
                            }
                        }

                        // Same restore step for the saved slot-2 selections.
                        if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot2ChannelSelectCount > 0)
                        {
                            for (int ll = 0; ll < Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot2ChannelSelectCount; ll++)
                            {
                                string temp = Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot2ChannelSelect[ll].ToString(new System.Globalization.CultureInfo("en-US"));
                                for (int kk = 0; kk < 140; kk++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Channel == temp)
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Enable = true;
                                    }
                                }
                            }
                        }

                        // Same restore step for the saved slot-3 selections.
                        if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot3ChannelSelectCount > 0)
                        {
                            for (int ll = 0; ll < Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot3ChannelSelectCount; ll++)
                            {
                                string temp = Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.Slot3ChannelSelect[ll].ToString(new System.Globalization.CultureInfo("en-US"));
                                for (int kk = 0; kk < 140; kk++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Channel == temp)
                                    {
                                        Global.ScanSlot4ChannelParameter[1, i].ComputerCHPara.ChannelSelectList[kk].Enable = true;
                                    }
                                }
                            }
                        }
                    }

                    // Slot-4 channels are appended last, so the enabled list covers slots 1 to 4
                    // while ComputerList covers only slots 1 to 3.
                    if (Global.ScanSlot4ChannelParameter[1, i].CH_On)
                    {
                        Global.ScanChannelEnableListString[1, Global.ScanChannelEnableListStringCount[1]++] = Global.ScanSlot4ChannelParameter[1, i].CardNumberStr;
                    }
                }

                // The boxes are cleared first so that repeated calls do not pile up duplicate
                // items.
                HistogramChannel2ComboBox.Items.Clear();
                PriCursorChannel2ComboBox.Items.Clear();
                SecCursorChannel2ComboBox.Items.Clear();

                if (Global.ScanChannelEnableListStringCount[1] > 0)
                {
                    // All three boxes receive the same items in the same order as
                    // ScanChannelEnableListString.
                    for (int i = 0; i < Global.ScanChannelEnableListStringCount[1]; i++)
                    {
                        HistogramChannel2ComboBox.Items.Add(Global.ScanChannelEnableListString[1, i]);
                        PriCursorChannel2ComboBox.Items.Add(Global.ScanChannelEnableListString[1, i]);
                        SecCursorChannel2ComboBox.Items.Add(Global.ScanChannelEnableListString[1, i]);
                    }

                    if (init)
                    {
                        // Both the histogram box and the primary cursor box use the primary cursor
                        // index, which was reset to 0 at the top of the method.
                        HistogramChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                        PriCursorChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                        SecCursorChannel2ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[1];
                    }
                }
                else
                {
                    // A single "NONE" item stands in for an empty channel set. Index 0 selects it,
                    // and this happens regardless of init.
                    HistogramChannel2ComboBox.Items.Add("NONE");
                    PriCursorChannel2ComboBox.Items.Add("NONE");
                    SecCursorChannel2ComboBox.Items.Add("NONE");

                    HistogramChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                    PriCursorChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                    SecCursorChannel2ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[1];
                }

                // The caption takes whatever text the histogram combo box currently shows, for
                // example "CH NONE" when no channel is enabled.
                scatterGraph2.Caption = "CH " + HistogramChannel2ComboBox.Text;

                // UpdateSlotPageText2 is called once for each of the four slots, after the lists
                // above are complete.
                UpdateSlotPageText2(1);
                UpdateSlotPageText2(2);
                UpdateSlotPageText2(3);
                UpdateSlotPageText2(4);

                // The plots are recreated one per enabled channel, so plot i belongs to entry i of
                // the enabled list. Each plot gets no step drawing and a history capacity taken
                // from GraphDisplayBufferSize[0].
                waveformGraph2.Plots.Clear();
                NationalInstruments.UI.WaveformPlot[] localWaveformPlot = new NationalInstruments.UI.WaveformPlot[Global.ScanChannelEnableListStringCount[1]];
                for (int i = 0; i < Global.ScanChannelEnableListStringCount[1]; i++)
                {
                    localWaveformPlot[i] = new NationalInstruments.UI.WaveformPlot();
                    localWaveformPlot[i].LineStep = LineStep.None;
                    localWaveformPlot[i].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph2.Plots.Add(localWaveformPlot[i]);
                }

                // Colors are assigned by position from row 1 of TrendChartLineColorArray. That row
                // needs at least as many entries as there are enabled channels.
                for (int i = 0; i < Global.ScanChannelEnableListStringCount[1]; i++)
                {
                    waveformGraph2.Plots[i].LineColor = Global.TrendChartLineColorArray[1, i];
                }

                // Raising the export flag marks the channel set as changed on every call, whether
                // or not it actually differs from before.
                Global.TrendChartChannelDisplayTotalCount[1] = 0;
                Global.FileExportChannelisChangeFlag[1] = true;

                // The display list is rebuilt with the same CH_On test and the same slot 1 to 4
                // order as the enabled list. Each entry also carries Enable true and the channel's
                // Label.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[1, i].CH_On)
                    {
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = Global.ScanSlot1ChannelParameter[1, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = Global.ScanSlot1ChannelParameter[1, i].FunctionStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]++].Label = Global.ScanSlot1ChannelParameter[1, i].Label;
                    }
                }

                // Slot-2 entries follow the slot-1 entries.
                for (int i = 0; i < Global.ScanSlot2TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[1, i].CH_On)
                    {
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = Global.ScanSlot2ChannelParameter[1, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = Global.ScanSlot2ChannelParameter[1, i].FunctionStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]++].Label = Global.ScanSlot2ChannelParameter[1, i].Label;
                    }
                }

                // Slot-3 entries follow the slot-2 entries.
                for (int i = 0; i < Global.ScanSlot3TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[1, i].CH_On)
                    {
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = Global.ScanSlot3ChannelParameter[1, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = Global.ScanSlot3ChannelParameter[1, i].FunctionStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]++].Label = Global.ScanSlot3ChannelParameter[1, i].Label;
                    }
                }

                // Unlike ComputerList, slot 4 is included here, so this count matches the number
                // of plots created above.
                for (int i = 0; i < Global.ScanSlot4TotalChannel[1]; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[1, i].CH_On)
                    {
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = Global.ScanSlot4ChannelParameter[1, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = Global.ScanSlot4ChannelParameter[1, i].FunctionStr;
                        Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]++].Label = Global.ScanSlot4ChannelParameter[1, i].Label;
                    }
                }
                // Each entry copies the color of plot i. This relies on the display count equaling
                // the plot count, because both count the same CH_On channels in the same order.
                for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[1]; i++)
                {
                    Global.TrendChartChannelDisplay[1, i].LineColor = waveformGraph2.Plots[i].LineColor;
                }
                // The flag is raised only after the display list and its colors are complete.
                Global.TrendChartInfoWindowRefreshFlag[1] = true;
            }
            catch (Exception e)
            {
                // Global.Languare picks the dialog title: 1 and 2 select the two localized titles,
                // and any other value falls back to "ERROR".
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost is called through Invoke with true and then with false, so the false
                // call's setting is the one that remains.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
    }
}
