/*
 * Rebuilds the channel-dependent state and controls for the fourth scanner, which is index 3 in
 * every Global array it touches, from that scanner's per-slot channel flags. The file also holds
 * smaller helpers for the status bar, instrument function codes, a per-channel function query and
 * an OS description string. ScanChannelEnableListString4 walks slots 1 to 4 in order. Each channel
 * whose CH_On is set goes into the enabled-channel list, the computer-channel list (slots 1 to 3
 * only) and the trend-chart display table; the method then refills three combo boxes, recreates
 * one waveform plot per enabled channel and raises flags in Global for other code to read. The
 * three methods that catch any exception show its message in a box titled by Global.Languare and
 * then call FormTopMost through Invoke with true and then false. GetOS relies on IsWindowsServer
 * to split desktop and server editions that share one version number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Runtime.InteropServices;
using NationalInstruments.VisaNS;
using NationalInstruments.Analysis.Math;
using System.Drawing.Imaging;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System.Configuration.Internal;
using Microsoft.Win32;
using System.Globalization;
using System.Data.SqlClient;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static array of four VISA message-based sessions, shared by every Form1 instance. A slot
        /// must hold an open session before Query is called on it, as LoadInstrumentParameter does
        /// on slot 0.
        /// </summary>
        static MessageBasedSession[] mbSession = new MessageBasedSession[4];

        #region -- Function --

        /// <summary>
        /// Rebuilds scanner 4's enabled list, computer list, combo boxes, waveform plots and trend
        /// table in that order. Later steps index into what earlier steps built, so the order
        /// matters. init decides whether the combo boxes get a selection when at least one channel
        /// is on.
        /// </summary>
        void ScanChannelEnableListString4(bool init)
        {
            // The counters reset here act as write cursors: each entry is stored at the current
            // count and the count is post-incremented. After the loops each counter equals its
            // number of entries.
            Global.ScanChannelEnableListStringCount[3] = 0;
            // Both cursor indices go back to 0, so any selection applied below picks the first
            // enabled channel, or "NONE" when no channel is on.
            Global.GraphPriXCursorChannelIndex[3] = 0; Global.GraphSecXCursorChannelIndex[3] = 0;

            try
            {
                // ComputerList is filled only from slots 1 to 3. Slot 4 channels are added to the
                // enabled list in the slot 4 loop but never to ComputerList.
                Global.ComputerListTotalCount[3] = 0;
                for (int i = 0; i < Global.ScanSlot1TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot1ChannelParameter[3, i].CH_On == true)
                    {
                        // Example: two channels on in slot 1 and one on in slot 2 give entries 0
                        // and 1 from slot 1 and entry 2 from slot 2, with both counts at 3. Enable
                        // is always cleared here; saved selections are applied to a separate list
                        // further down.
                        Global.ScanChannelEnableListString[3, Global.ScanChannelEnableListStringCount[3]++] = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;

                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Enable = false;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Channel = Global.ScanSlot1ChannelParameter[3, i].CardNumberStr;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]++].Function = Global.ScanSlot1ChannelParameter[3, i].FunctionStr;
                    }
                }
                for (int i = 0; i < Global.ScanSlot2TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot2ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[3, Global.ScanChannelEnableListStringCount[3]++] = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;

                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Enable = false;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Channel = Global.ScanSlot2ChannelParameter[3, i].CardNumberStr;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]++].Function = Global.ScanSlot2ChannelParameter[3, i].FunctionStr;
                    }
                }
                for (int i = 0; i < Global.ScanSlot3TotalChannel[3]; i++)
                {
                    if (Global.ScanSlot3ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[3, Global.ScanChannelEnableListStringCount[3]++] = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;

                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Enable = false;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]].Channel = Global.ScanSlot3ChannelParameter[3, i].CardNumberStr;
                        Global.ComputerList[3, Global.ComputerListTotalCount[3]++].Function = Global.ScanSlot3ChannelParameter[3, i].FunctionStr;
                    }
                }
                for (int i = 0; i < Global.ScanSlot4TotalChannel[3]; i++)
                {
                    // Each slot 4 channel keeps a computer-channel setup over the list built from
                    // slots 1 to 3. The stored selection is discarded when three things hold: the
                    // stored count differs from the new list length, parameters are not being
                    // loaded, and the setup is marked initialised. Discarding sets the count to 0
                    // and blanks all 140 entries.
                    if (Global.ComputerListTotalCount[3] != Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectListCount && Global.LoadParameterFlag == false && Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Init == true)
                    {
                        Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectListCount = 0;
                        for (int n = 0; n < 140; n++)
                        {
                            // ChannelA and ChannelB both take the first computer-list channel
                            // parsed as an en-US integer. Text that is not an integer throws
                            // FormatException, which abandons the rest of the method and lands in
                            // the catch block.
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelA = Convert.ToInt32(Global.ComputerList[3, 0].Channel, new CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelB = Convert.ToInt32(Global.ComputerList[3, 0].Channel, new CultureInfo("en-US"));
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelAStr = Global.ComputerList[3, 0].Channel;
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelBStr = Global.ComputerList[3, 0].Channel;
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[n].Enable = false;
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[n].Function = "";
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[n].Channel = "";
                        }
                    }
                    else if (Global.LoadParameterFlag == true && Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectListCount == Global.ComputerListTotalCount[3])
                    {
                        for (int n = 0; n < 140; n++)
                        {
                            // All 140 positions are assigned regardless of the count, so positions
                            // past the count take whatever ComputerList holds there.
                            Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[n] = Global.ComputerList[3, n];
                        }

                        if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot1ChannelSelectCount > 0)
                        {
                            for (int n = 0; n < Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot1ChannelSelectCount; n++)
                            {
                                // A saved selection is a number; en-US formatting gives plain
                                // digits, so 101 becomes "101" and matches the entry whose Channel
                                // text is "101". Every match among the 140 entries is enabled, not
                                // only the first.
                                String s1 = Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot1ChannelSelect[n].ToString(new CultureInfo("en-US"));
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Channel == s1)
                                    {
                                        Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }

                        if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot2ChannelSelectCount > 0)
                        {
                            for (int n = 0; n < Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot2ChannelSelectCount; n++)
                            {
                                String s1 = Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot2ChannelSelect[n].ToString(new CultureInfo("en-US"));
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Channel == s1)
                                    {
                                        Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }

                        if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot3ChannelSelectCount > 0)
                        {
                            for (int n = 0; n < Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot3ChannelSelectCount; n++)
                            {
                                String s1 = Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.Slot3ChannelSelect[n].ToString(new CultureInfo("en-US"));
                                for (int j = 0; j < 140; j++)
                                {
                                    if (Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Channel == s1)
                                    {
                                        Global.ScanSlot4ChannelParameter[3, i].ComputerCHPara.ChannelSelectList[j].Enable = true;
                                    }
                                }
                            }
                        }
                    }

                    // Slot 4 channels join the enabled list after slots 1 to 3, giving slot order
                    // 1, 2, 3, 4. The trend table below uses the same order, which keeps index i
                    // aligned across the list, the plots and the table.
                    if (Global.ScanSlot4ChannelParameter[3, i].CH_On == true)
                    {
                        Global.ScanChannelEnableListString[3, Global.ScanChannelEnableListStringCount[3]++] = Global.ScanSlot4ChannelParameter[3, i].CardNumberStr;
                    }
                }

                // The three boxes are cleared and refilled with identical items, so one index
                // means the same channel in each.
                HistogramChannel4ComboBox.Items.Clear();
                PriCursorChannel4ComboBox.Items.Clear();
                SecCursorChannel4ComboBox.Items.Clear();
                if (Global.ScanChannelEnableListStringCount[3] > 0)
                {
                    for (int i = 0; i < Global.ScanChannelEnableListStringCount[3]; i++)
                    {
                        HistogramChannel4ComboBox.Items.Add(Global.ScanChannelEnableListString[3, i]);
                        PriCursorChannel4ComboBox.Items.Add(Global.ScanChannelEnableListString[3, i]);
                        SecCursorChannel4ComboBox.Items.Add(Global.ScanChannelEnableListString[3, i]);
                    }
                    // With init false the items are replaced but no SelectedIndex is set in this
                    // branch.
                    if (init == true)
                    {
                        HistogramChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                        PriCursorChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                        SecCursorChannel4ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[3];
                    }
                }
                else
                {
                    // With no channel on, each box gets a single "NONE" item, and index 0 from the
                    // reset above selects it whatever init is.
                    HistogramChannel4ComboBox.Items.Add("NONE");
                    PriCursorChannel4ComboBox.Items.Add("NONE");
                    SecCursorChannel4ComboBox.Items.Add("NONE");
                    HistogramChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                    PriCursorChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                    SecCursorChannel4ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[3];
                }

                // The caption reads the histogram box text after the selection step, for example
                // "CH 101", or "CH NONE" when nothing is on.
                scatterGraph4.Caption = "CH " + HistogramChannel4ComboBox.Text;

                // UpdateSlotPageText4 is called once for each slot number from 1 to 4.
                UpdateSlotPageText4(1);
                UpdateSlotPageText4(2);
                UpdateSlotPageText4(3);
                UpdateSlotPageText4(4);


                // Plots are removed and rebuilt, one per enabled channel, so plot i belongs to
                // enabled-list entry i. History capacity comes from GraphDisplayBufferSize[0], not
                // from a scanner-4 entry.
                waveformGraph4.Plots.Clear();
                WaveformPlot[] waveformPlot4 = new WaveformPlot[Global.ScanChannelEnableListStringCount[3]];

                for (int i = 0; i < Global.ScanChannelEnableListStringCount[3]; i++)
                {
                    waveformPlot4[i] = new WaveformPlot();
                    waveformPlot4[i].LineStep = LineStep.None;
                    waveformPlot4[i].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph4.Plots.Add(waveformPlot4[i]);
                }

                for (int i = 0; i < Global.ScanChannelEnableListStringCount[3]; i++)
                {
                    // Colours come from scanner 4's per-index table, so a channel's colour depends
                    // on its position in the enabled list, not on its channel number.
                    waveformGraph4.Plots[i].LineColor = Global.TrendChartLineColorArray[3, i];
                }

                // The trend table is rebuilt from zero with Enable, channel, function and label
                // for every channel that is on.
                Global.TrendChartChannelDisplayTotalCount[3] = 0;

                // The export-channel change flag is set on every call, whether or not the channel
                // set actually changed.
                Global.FileExportChannelisChangeFlag[3] = true;
                for (int j = 0; j < Global.ScanSlot1TotalChannel[3]; j++)
                {
                    if (Global.ScanSlot1ChannelParameter[3, j].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = Global.ScanSlot1ChannelParameter[3, j].CardNumberStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Function = Global.ScanSlot1ChannelParameter[3, j].FunctionStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Label = Global.ScanSlot1ChannelParameter[3, j].Label;
                    }
                }

                for (int j = 0; j < Global.ScanSlot2TotalChannel[3]; j++)
                {
                    if (Global.ScanSlot2ChannelParameter[3, j].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = Global.ScanSlot2ChannelParameter[3, j].CardNumberStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Function = Global.ScanSlot2ChannelParameter[3, j].FunctionStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Label = Global.ScanSlot2ChannelParameter[3, j].Label;
                    }
                }

                for (int j = 0; j < Global.ScanSlot3TotalChannel[3]; j++)
                {
                    if (Global.ScanSlot3ChannelParameter[3, j].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = Global.ScanSlot3ChannelParameter[3, j].CardNumberStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Function = Global.ScanSlot3ChannelParameter[3, j].FunctionStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Label = Global.ScanSlot3ChannelParameter[3, j].Label;
                    }
                }

                for (int j = 0; j < Global.ScanSlot4TotalChannel[3]; j++)
                {
                    if (Global.ScanSlot4ChannelParameter[3, j].CH_On == true)
                    {
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = Global.ScanSlot4ChannelParameter[3, j].CardNumberStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Function = Global.ScanSlot4ChannelParameter[3, j].FunctionStr;
                        Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Label = Global.ScanSlot4ChannelParameter[3, j].Label;
                    }
                }

                // The trend table uses the same CH_On flags over the same four slots as the
                // enabled list. Its count therefore equals the plot count, so Plots[i] exists for
                // each i here.
                for (int i = 0; i < Global.TrendChartChannelDisplayTotalCount[3]; i++)
                {
                    Global.TrendChartChannelDisplay[3, i].LineColor = waveformGraph4.Plots[i].LineColor;
                }

                // This refresh flag is raised only after the table and its colours are complete.
                Global.TrendChartInfoWindowRefreshFlag[3] = true;

            }
            catch (Exception e1)
            {
                // Language 1 titles the box in traditional Chinese, 2 in simplified Chinese, and
                // any other value in English. Work done before the exception stays in place.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(e1.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(e1.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(e1.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                // FormTopMost is called through Invoke, first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true }); this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Shows str in the status bar: black text for a single space, blue for anything else.
        /// </summary>
        void UpdateStatusString(string str)
        {
            try
            {
                // A single space counts as the cleared state; the case-insensitive comparison does
                // not change how " " is matched. A null str throws here and ends in the catch
                // block.
                if (str.Equals(" ", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    StatustoolStripStatusLabel.ForeColor = Color.Black;
                }
                else
                {
                    StatustoolStripStatusLabel.ForeColor = Color.Blue;
                }

                StatustoolStripStatusLabel.Text = str;
            }
            catch (System.Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true }); this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Maps a function name, as an instrument reply with its surrounding double quotes, to
        /// codes 1 to 9. Matching is exact and case-sensitive, so "\"FRES\"" gives 6, while
        /// unquoted "FRES", lower-case or anything unknown gives 0.
        /// </summary>
        public static int StringToFunction(string str)
        {
            int _reString = 0;

            switch (str)
            {
                case "\"VOLT\"":
                    _reString = 1;
                    break;
                case "\"VOLT:AC\"":
                    _reString = 2;
                    break;
                case "\"CURR\"":
                    _reString = 3;
                    break;
                case "\"CURR:AC\"":
                    _reString = 4;
                    break;
                case "\"RES\"":
                    _reString = 5;
                    break;
                case "\"FRES\"":
                    _reString = 6;
                    break;
                case "\"FREQ\"":
                    _reString = 7;
                    break;
                case "\"PER\"":
                    _reString = 8;
                    break;
                case "\"DIOD\"":
                    _reString = 9;
                    break;
                default:
                    _reString = 0;
                    break;
            }

            return _reString;
        }

        /// <summary>
        /// Asks instrument 0 for the measurement function of each slot 1 channel of scanner index
        /// 0. Nothing happens when that slot has no channels.
        /// </summary>
        void LoadInstrumentParameter(bool en)
        {
            string sendString, cardNum, str;
            int i = 0;

            try
            {
                if (Global.ScanSlot1TotalChannel[0] > 0)
                {
                    for (i = 0; i < Global.ScanSlot1TotalChannel[0]; i++)
                    {
                        cardNum = Global.ScanSlot1ChannelParameter[0, i].CardNumberStr;

                        // Example: cardNum "101" sends ":func? (@101)\n", a SCPI-style query
                        // limited to channel list 101.
                        sendString = ":func? (@" + cardNum + ")\n";
                        str = null;
                        // Query writes the command and reads the reply. A null session or I/O
                        // error throws, stops the loop at that channel and is reported in the
                        // catch block.
                        str = mbSession[0].Query(sendString);
                        // Carriage returns and line feeds are removed, leaving only the reply
                        // text, such as a quoted name in the form StringToFunction accepts.
                        str = str.Replace("\r", ""); str = str.Replace("\n", "");
                    }
                }
            }
            catch (System.Exception ex)
            {
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }

                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true }); this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Returns whether IsOS reports a server edition when given code 29. GetOS uses it to tell
        /// apart desktop and server versions that share the same version number.
        /// Where the system has no such call (shlwapi missing, as under Mono, where the version is
        /// the kernel's) it is not a server.
        /// </summary>
        public static bool IsWindowsServer()
        {
            try
            {
                // Only the missing-library and missing-entry-point exceptions are caught; any
                // other exception from IsOS reaches the caller.
                return IsOS(Form1.OS_ANYSERVER);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the label in three parts: a name from the major and minor version, then " 64bit"
        /// or " 32bit", then the service pack.
        /// </summary>
        string GetOS()
        {
            string res;
            System.Version OSver = System.Environment.OSVersion.Version;
            // Any major or minor value not listed gives "---", which still gets the bitness and
            // service pack appended.
            switch (OSver.Major)
            {
                case 4:
                    switch (OSver.Minor)
                    {
                        case 0:
                            res = "Win95";
                            break;
                        case 10:
                            res = "Win98";
                            break;
                        case 90:
                            res = "WinME";
                            break;
                        default:
                            res = "---";
                            break;
                    }
                    break;
                case 5:
                    switch (OSver.Minor)
                    {
                        case 0:
                            res = "Win2000";
                            break;
                        case 1:
                            res = "WinXP";
                            break;
                        case 2:
                            // Version 5.2 is shared by XP 64-bit and Server 2003, so only the
                            // server test tells them apart. Versions 6.0 to 6.3 below work the
                            // same way.
                            if (IsWindowsServer())
                                res = "Win server 2003/R2 ";
                            else
                                res = "WinXP 64bit";
                            break;
                        default:
                            res = "---";
                            break;
                    }
                    break;
                case 6:
                    switch (OSver.Minor)
                    {
                        case 0:
                            if (IsWindowsServer())
                                res = "Win server 2008 ";
                            else
                                res = "Win Vista";
                            break;
                        case 1:
                            if (IsWindowsServer())
                                res = "Win server 2008 R2 ";
                            else
                                res = "Win7";
                            break;
                        case 2:
                            if (IsWindowsServer())
                                res = "Win server 2012 ";
                            else
                                res = "Win8";
                            break;
                        case 3:
                            if (IsWindowsServer())
                                res = "Win server 2012 R2 ";
                            else
                                res = "Win8.1";
                            break;
                        default:
                            res = "---";
                            break;
                    }
                    break;
                // Windows 10, Windows 11 and Server 2016 to 2022 all report major 10, so the build
                // number decides. Example: server build 17763 gives "Win server 2019 ", desktop
                // 22000 gives "Win 11", and desktop 19045 gives "Win 10".
                case 10:
                    if (IsWindowsServer())
                    {

                        if (OSver.Build >= 20000)
                        {
                            res = "Win server 2022 ";
                        }
                        else if (OSver.Build >= 17000)
                        {
                            res = "Win server 2019 ";
                        }
                        else
                        {
                            res = "Win server 2016 ";
                        }
                    }
                    else
                    {
                        if (OSver.Build >= 20000)
                        {
                            res = "Win 11";
                        }
                        else
                        {
                            res = "Win 10";
                        }
                    }
                    break;
                default:
                    res = "---";
                    break;
            }
            // Is64BitOperatingSystem reports the OS's bitness, not the process's, so a 32-bit
            // process on 64-bit Windows still gets " 64bit".
            if (System.Environment.Is64BitOperatingSystem)
                res += " 64bit";
            else
                res += " 32bit";
            // Example: "Service Pack 3" on 32-bit XP gives "WinXP 32bit SP3". An empty service
            // pack leaves a trailing space.
            res += " " + System.Environment.OSVersion.ServicePack;
            res = res.Replace("Service Pack ", "SP");
            return res;
        }
    }


    #endregion -- Function --

}
