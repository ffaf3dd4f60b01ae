using System;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Code

        /// <summary>
        /// Rebuilds, for unit index 2, the packed list of enabled channels across the four slots,
        /// the ComputerList of operand candidates, the three channel selectors, the waveform plots
        /// and the trend display list. `init` decides whether the selectors get a selection when at
        /// least one channel is enabled. On an exception, whatever was already written stays, and
        /// the error is shown in a message box.
        /// </summary>
        private void ScanChannelEnableListString3(Boolean init)
        {
            // Every call starts these counters from zero, so the lists are rebuilt rather than
            // appended to. The cursor indices go back to 0, so any selection made below lands on
            // the first entry.
            Global.ScanChannelEnableListStringCount[2] = 0;
            Global.GraphPriXCursorChannelIndex[2] = 0;
            Global.GraphSecXCursorChannelIndex[2] = 0;

            try
            {
                // ComputerList takes only the enabled channels of slots 1–3, in slot order. Slot 4
                // channels are never added, so they cannot appear as operands of a slot 4 computer
                // channel.
                Global.ComputerListTotalCount[2] = 0;
                for (int i = 0; i < Global.ScanSlot1TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[2, i].CH_On == true)
                    {
                        // The post-increment writes at the current count and then advances it, so
                        // entries stay packed. Example: slot 1 with channels 1 and 3 on fills
                        // indices 0 and 1.
                        Global.ScanChannelEnableListString[2, Global.ScanChannelEnableListStringCount[2]++] = Global.ScanSlot1ChannelParameter[2, i].CardNumberStr;
                        //List
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Enable = false;
                        // Enable was cleared just above for every live entry, so a copy taken in
                        // the load branch below starts with nothing selected.
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Channel = Global.ScanSlot1ChannelParameter[2, i].CardNumberStr;
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]++].Function = Global.ScanSlot1ChannelParameter[2, i].FunctionStr;
                    }
                }
                for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[2, Global.ScanChannelEnableListStringCount[2]++] = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                        //List
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Enable = false;
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Channel = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]++].Function = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                    }
                }
                for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[2, Global.ScanChannelEnableListStringCount[2]++] = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                        //List
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Enable = false;
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]].Channel = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                        Global.ComputerList[2, Global.ComputerListTotalCount[2]++].Function = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                    }
                }

                // The computer-channel handling for a slot 4 channel runs before that channel is
                // added to the enabled list. Slot 4 entries therefore always follow those of slots
                // 1–3.
                for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                {
                    // A count that differs from ComputerListTotalCount means the enabled channels
                    // in slots 1–3 changed after the selection was stored. This branch resets the
                    // selection only outside parameter loading, and only for channels with Init
                    // true. If neither branch applies, the stored selection is kept unchanged.
                    if ((Global.ComputerListTotalCount[2] != Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectListCount) && (Global.LoadParameterFlag == false) && (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Init == true))
                    {
                        //Don't Load Parameter & Init=True
                        Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectListCount = 0;
                        //==================================
                        for (int j = 0; j < 140; j++)
                        {
                            // Both operands default to the first entry of ComputerList. If no
                            // channel in slots 1–3 is on, that entry holds whatever an earlier
                            // call left there. Convert.ToInt32 throws on non-numeric text, and the
                            // catch below reports it. Every one of the 140 passes writes the same
                            // four values.
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelA = Convert.ToInt32(Global.ComputerList[2, 0].Channel, new System.Globalization.CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelB = Convert.ToInt32(Global.ComputerList[2, 0].Channel, new System.Globalization.CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelAStr = Global.ComputerList[2, 0].Channel;
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelBStr = Global.ComputerList[2, 0].Channel;
                            // The fixed bound of 140 means ChannelSelectList must hold at least
                            // 140 entries.
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Enable = false;
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Function = "";
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Channel = "";
                        }
                    }
                    else if ((Global.LoadParameterFlag == true) && (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectListCount == Global.ComputerListTotalCount[2]))
                    {
                        //Load Parameter
                        for (int j = 0; j < 140; j++)
                        {
                            // All 140 entries are copied, including those past
                            // ComputerListTotalCount[2], which this method never clears.
                            Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j] = Global.ComputerList[2, j];
                        }
                        //Slot1
                        if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot1ChannelSelectCount > 0)
                        {
                            for (int k = 0; k < Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot1ChannelSelectCount; k++)
                            {
                                // Saved selections are numbers. en-US formatting produces the same
                                // text as CardNumberStr, for example 101 becomes "101", so the
                                // string comparison can match.
                                string checkStr = Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot1ChannelSelect[k].ToString(new System.Globalization.CultureInfo("en-US"));
                                // The scan covers all 140 entries without stopping at a hit. A
                                // duplicate channel string enables every entry that matches it,
                                // and a saved number with no match enables nothing.
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Channel == checkStr)
                                    {
                                        Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }
                        //Slot2
                        if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot2ChannelSelectCount > 0)
                        {
                            for (int k = 0; k < Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot2ChannelSelectCount; k++)
                            {
                                string checkStr = Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot2ChannelSelect[k].ToString(new System.Globalization.CultureInfo("en-US"));
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Channel == checkStr)
                                    {
                                        Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }
                        //Slot3
                        if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot3ChannelSelectCount > 0)
                        {
                            for (int k = 0; k < Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot3ChannelSelectCount; k++)
                            {
                                string checkStr = Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.Slot3ChannelSelect[k].ToString(new System.Globalization.CultureInfo("en-US"));
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Channel == checkStr)
                                    {
                                        Global.ScanSlot4ChannelParameter[2, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }
                    }
                    if (Global.ScanSlot4ChannelParameter[2, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[2, Global.ScanChannelEnableListStringCount[2]++] = Global.ScanSlot4ChannelParameter[2, i].CardNumberStr;
                    }
                }

                //==============================================================
                HistogramChannel3ComboBox.Items.Clear();
                PriCursorChannel3ComboBox.Items.Clear();
                SecCursorChannel3ComboBox.Items.Clear();
                //==============================================================
                if (Global.ScanChannelEnableListStringCount[2] > 0)
                {
                    for (int i = 0; i < Global.ScanChannelEnableListStringCount[2]; i++)
                    {
                        HistogramChannel3ComboBox.Items.Add(Global.ScanChannelEnableListString[2, i]);
                        PriCursorChannel3ComboBox.Items.Add(Global.ScanChannelEnableListString[2, i]);
                        SecCursorChannel3ComboBox.Items.Add(Global.ScanChannelEnableListString[2, i]);
                    }
                    // Items.Clear leaves SelectedIndex at -1, so a call with init false leaves the
                    // boxes with no selection and the caption below reads just "CH ". The indices
                    // used here are always 0, because they were reset at the top of the method.
                    if (init == true)
                    {
                        HistogramChannel3ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[2];
                        PriCursorChannel3ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[2];
                        SecCursorChannel3ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[2];
                    }
                }
                else
                {
                    // With no enabled channel, a single "NONE" item keeps index 0 valid. The
                    // selection is then set whatever init is.
                    HistogramChannel3ComboBox.Items.Add("NONE");
                    PriCursorChannel3ComboBox.Items.Add("NONE");
                    SecCursorChannel3ComboBox.Items.Add("NONE");

                    HistogramChannel3ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[2];
                    PriCursorChannel3ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[2];
                    SecCursorChannel3ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[2];
                }
                //==============================================================
                scatterGraph3.Caption = ("CH " + HistogramChannel3ComboBox.Text);
                //Slot number - display
                UpdateSlotPageText3(1);
                UpdateSlotPageText3(2);
                UpdateSlotPageText3(3);
                UpdateSlotPageText3(4);
                //=================================
                //Graph Add Channel Display
                waveformGraph3.Plots.Clear();
                // One plot is created per enabled channel, in list order, so plot i matches list
                // entry i. A count of 0 gives an empty array and no plots.
                NationalInstruments.UI.WaveformPlot[] myPlot = new NationalInstruments.UI.WaveformPlot[Global.ScanChannelEnableListStringCount[2]];
                for (int i = 0; i < Global.ScanChannelEnableListStringCount[2]; i++)
                {
                    myPlot[i] = new NationalInstruments.UI.WaveformPlot();
                    myPlot[i].LineStep = NationalInstruments.UI.LineStep.None;
                    // The capacity is read from index 0, not index 2, so this unit uses the first
                    // unit's display depth.
                    myPlot[i].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph3.Plots.Add(myPlot[i]);
                }
                for (int i = 0; i < Global.ScanChannelEnableListStringCount[2]; i++)
                {
                    // TrendChartLineColorArray[2, i] must have at least as many entries as there
                    // are enabled channels.
                    waveformGraph3.Plots[i].LineColor = Global.TrendChartLineColorArray[2, i];
                }

                //--Graph Display Parameter--
                Global.TrendChartChannelDisplayTotalCount[2] = 0;
                // The flag is raised on every call, even when the channel set is unchanged.
                Global.FileExportChannelisChangeFlag[2] = true;

                // The trend display list repeats the slot order and CH_On tests used for the
                // plots. The colour copy below relies on display entry i being plot i.
                for (int i = 0; i < Global.ScanSlot1TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[2, i].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = Global.ScanSlot1ChannelParameter[2, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Function = Global.ScanSlot1ChannelParameter[2, i].FunctionStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Label = Global.ScanSlot1ChannelParameter[2, i].Label;
                    }
                }
                for (int i = 0; i < Global.ScanSlot2TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[2, i].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = Global.ScanSlot2ChannelParameter[2, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Function = Global.ScanSlot2ChannelParameter[2, i].FunctionStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Label = Global.ScanSlot2ChannelParameter[2, i].Label;
                    }
                }
                for (int i = 0; i < Global.ScanSlot3TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[2, i].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = Global.ScanSlot3ChannelParameter[2, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Function = Global.ScanSlot3ChannelParameter[2, i].FunctionStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Label = Global.ScanSlot3ChannelParameter[2, i].Label;
                    }
                }

                for (int i = 0; i < Global.ScanSlot4TotalChannel[2]; i++)
                {
                    if (Global.ScanSlot4ChannelParameter[2, i].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = Global.ScanSlot4ChannelParameter[2, i].CardNumberStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Function = Global.ScanSlot4ChannelParameter[2, i].FunctionStr;
                        Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Label = Global.ScanSlot4ChannelParameter[2, i].Label;
                    }
                }

                // Plots[i] stays in range only while this count equals the plot count.
                for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[2]; i++)
                {
                    Global.TrendChartChannelDisplay[2, i].LineColor = waveformGraph3.Plots[i].LineColor;
                }
                // This flag is set only when no exception occurred before this point.
                Global.TrendChartInfoWindowRefreshFlag[2] = true;
            }
            catch (Exception e)
            {
                // Language 1 and 2 give a Chinese title in traditional and simplified script. Any
                // other value gives an English title.
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(e.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(e.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(e.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                // Setting the window topmost and releasing it straight away brings it to the front
                // after the error box without leaving it pinned on top.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });//--Delegate--
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });//--Delegate--
            }
        }

        #endregion
    }
}
