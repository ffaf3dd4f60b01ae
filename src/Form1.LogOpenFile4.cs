/*
 * Loads a recorded log into the view that uses index 3 of the Global arrays, and handles the
 * page-size pickers of all four views; all state passes through the static Global arrays. Opening
 * a log picks a folder and counts consecutively numbered files named after it. It then reads the
 * last file's header for the format version, records per file and channel list, and counts the
 * records in that last file. From these it rebuilds the channel pickers and plots, works out total
 * records and pages, and calls LogViewCaluTotalPage4 and StartLogViewJob4 to show page 1. The
 * page-size pickers come in mirrored pairs per view, and the open buttons clear the saved-path
 * flag before calling the tool-strip open handlers.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Resources;
using System.IO;
using System.IO.Ports;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments;
using NationalInstruments.Analysis.Math;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Xml.XPath;

using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;

using NPOI.SS.Formula.Functions;

using System.Runtime.ConstrainedExecution;
using NPOI.DDF;
using NPOI.XWPF.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using NPOI.XSSF.Util;
using NPOI.HSSF.Record;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

using System.Web;
namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens a set of numbered log files for view index 3. Any exception raised while opening
        /// or parsing ends in the catch block at the bottom, which shows the exception message. The
        /// view state written to Global is then only as far along as the step that failed.
        /// </summary>
        private void LogOpenFileToolStripButton4_Click(object sender, EventArgs e)
        {
            // j counts the consecutive files found on disk, i walks header and data lines, and k
            // walks fields of the old-format channel header.
            Int64 i = 0, j = 0, k = 0;
            Int64 temp1, temp2;
            Int64 num_cur = 0, totalSubCount = 0;
            String fileName;
            String lineContent = null;
            // dataInfo and functionInfo are filled at index i - 5 for each channel row of a
            // new-format header. Their fixed 140 entries cap how many channels such a header can
            // describe.
            String[] header_line4_split, header_line5_split, dataInfo = new String[140];
            String[] functionInfo = new String[140];
            String[] header_line6_split = null, header_line6_to_last_split = null;

            try
            {
                // The dialog only picks a folder. The log's base name comes from the folder's last
                // path segment, not from a chosen file.
                FolderBrowserDialog fDlgSave = new FolderBrowserDialog();
                fDlgSave.ShowNewFolderButton = false;
                // Starting folder: under PersonalFilePath[3], a demo folder in demo mode,
                // otherwise a vendor folder. A fixed folder name is used when VendorName[3] is
                // null.
                if ((Global.DemoTest))
                {
                    fDlgSave.SelectedPath = Global.PersonalFilePath[3] + @"\DAQ-Demo\DAQ-Data Logger\";
                }
                else
                {
                    if ((Global.VendorName[3] == null))
                    {
                        fDlgSave.SelectedPath = Global.PersonalFilePath[3] + @"\GWInstek\DAQ-Data Logger\";
                    }
                    else
                    {
                        fDlgSave.SelectedPath = Global.PersonalFilePath[3] + @"\" + Global.VendorName[3] + @"\DAQ-Data Logger\";
                    }
                }
                // When a saved path is flagged for reuse, the dialog is skipped. The saved path
                // with its last segment dropped is used as the folder, so "Logs\Run\part" becomes
                // "Logs\Run".
                if ((Global.SaveFilePathSaveUserFlag[3] && Global.SaveFilePathSave[3] != null))
                {
                    fDlgSave.SelectedPath = Global.SaveFilePathSave[3];
                    temp1 = fDlgSave.SelectedPath.LastIndexOf(@"\");
                    // A saved path without any backslash gives LastIndexOf = -1. Substring(0, -1)
                    // then throws and ends in the error box.
                    fDlgSave.SelectedPath = fDlgSave.SelectedPath.Substring(0, (int)temp1);
                }
                else
                {
                    // Cancelling leaves every Global value for this view untouched.
                    if (fDlgSave.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
                // Cleared here, so the next open shows the dialog unless something sets the flag
                // again.
                Global.SaveFilePathSaveUserFlag[3] = false;
                if ((fDlgSave.SelectedPath != null))
                {
                    Global.DataLogViewLoadFilePath[3] = fDlgSave.SelectedPath.Replace('/', '\\'); // cut at backslashes below
                    temp1 = Global.DataLogViewLoadFilePath[3].LastIndexOf(@"\");
                    temp2 = (Global.DataLogViewLoadFilePath[3].Length - temp1);
                    // The text after the last backslash becomes the base name. For "D:\Logs\Run",
                    // temp1 = 7 and temp2 = 4, so Substring(8, 3) gives "Run".
                    Global.DataLogViewLoadFileName[3] = Global.DataLogViewLoadFilePath[3].Substring((int)(temp1 + 1), (int)(temp2 - 1));
                    Global.DataLogViewLoadFilePath[3] = Global.DataLogViewLoadFilePath[3] + @"\";
                    // The short display path starts at the "Documents" segment and gets "\My " in
                    // front. For "...\Documents\Logs\Run\" it becomes "\My Documents\Logs\Run\".
                    // If "\Documents" is absent, temp1 = -1 and the whole path is kept.
                    temp1 = Global.DataLogViewLoadFilePath[3].LastIndexOf(@"\Documents");
                    temp2 = (Global.DataLogViewLoadFilePath[3].Length - temp1);
                    Global.DataLogViewLoadFileShortPath[3] = Global.DataLogViewLoadFilePath[3].Substring((int)(temp1 + 1), (int)(temp2 - 1));
                    Global.DataLogViewLoadFileShortPath[3] = @"\My " + Global.DataLogViewLoadFileShortPath[3];
                    // Probes name_0, name_1, ... with the configured extension and stops at the
                    // first missing index. With Run_0 and Run_1 present but not Run_2, j ends at
                    // 2; a gap hides every later file.
                    while (true)
                    {
                        fileName = Global.DataLogViewLoadFilePath[3] + Global.DataLogViewLoadFileName[3] + "_" + (j).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[3];
                        if (!File.Exists(fileName))
                        {
                            break;
                        }
                        j++;
                    }
                    // The file count is kept so the view can treat files 0..j-1 as one continuous
                    // record stream.
                    Global.DataLogViewTotalSubCount[3] = j;
                    // j = 0 means not even name_0 exists, which goes to the "File Not Found"
                    // branch at the end.
                    if ((j > 0L))
                    {
                        // The first pass only needs enough lines to find the version field, so six
                        // lines are read whatever the format.
                        Global.DataLogHeaderLineLength[3] = 6;
                        fileName = Global.DataLogViewLoadFilePath[3] + Global.DataLogViewLoadFileName[3] + "_" + (j - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[3];
                        // The version probe reads the last file (index j - 1), the same file whose
                        // header is parsed and whose records are counted below.
                        StreamReader tempReader = new StreamReader(fileName);
                        for (i = 0; i < Global.DataLogHeaderLineLength[3]; i++)
                        {
                            lineContent = tempReader.ReadLine();
                            // Third line (index 2). When it splits into exactly four fields, field
                            // 1 holds the version text. A null line from a file under three lines
                            // makes Split throw, which is reported by the catch block.
                            if ((i == 2L))
                            {
                                header_line4_split = lineContent.Split(',');
                                if ((header_line4_split.Length == 4))
                                {
                                    //Software Version print out
                                    //Convert String to Double
                                    string LoadFileSoftwareVersionS = null;
                                    // Skips the field's first character and takes the next four,
                                    // so a field "x1.05" gives "1.05". The number is parsed with
                                    // en-US rules, so "." is always the decimal point.
                                    LoadFileSoftwareVersionS = header_line4_split[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(LoadFileSoftwareVersionS, new CultureInfo("en-US"));
                                }
                            }
                            else if ((i == 4L))
                            {
                                // Fifth line (index 4) is checked the same way. If both lines
                                // match, this later one wins. If neither matches, the version left
                                // by an earlier load stays in effect.
                                header_line5_split = lineContent.Split(',');
                                if ((header_line5_split.Length == 4))
                                {
                                    //Software Version print out
                                    string LoadFileSoftwareVersionS = null;
                                    LoadFileSoftwareVersionS = header_line5_split[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(LoadFileSoftwareVersionS, new CultureInfo("en-US"));
                                }
                            }
                        }
                        // Closed before the second pass, so the same file is reopened from its
                        // start.
                        tempReader.Close();
                        fileName = Global.DataLogViewLoadFilePath[3] + Global.DataLogViewLoadFileName[3] + "_" + (j - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[3];
                        // This reader stays open through header parsing and the record count
                        // further down, so every line consumed here moves the start of the data.
                        StreamReader reader = new StreamReader(fileName);
                        // Below 1.04 the header is a fixed six lines with the channels on one
                        // line. From 1.04 on, each channel has its own header row and the header
                        // length grows with the channel count.
                        if ((Global.LoadFileSoftwareVersionD < 1.04))
                        {
                            for (i = 0; i < Global.DataLogHeaderLineLength[3]; i++)
                            {
                                lineContent = reader.ReadLine();
                                if ((i == 1L))
                                {
                                    // Second line: three fields means field 2 holds the
                                    // records-per-file limit. Otherwise a single-file log assumes
                                    // 65000, and a multi-file log gets 0, which triggers the
                                    // recount from file 0 further down.
                                    header_line4_split = lineContent.Split(',');
                                    if ((header_line4_split.Length == 3))
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = long.Parse(header_line4_split[2]);
                                    }
                                    else if ((j == 1L))
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = 65000;
                                    }
                                    else
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = 0;
                                    }
                                }
                                else if ((i == 2L))
                                {
                                    // Third line: two fields means field 1 is the channel count.
                                    // Anything else sets it to 0, and no plots or channels are
                                    // built later.
                                    header_line5_split = lineContent.Split(',');
                                    if ((header_line5_split.Length == 2))
                                    {
                                        Global.DataLogViewTotalChannelCount[3] = long.Parse(header_line5_split[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[3] = 0;
                                    }
                                }
                                else if ((i == 5L))
                                {
                                    Global.DataLogViewChannelEnableListStringCount[3] = 0;
                                    Global.TrendChartChannelDisplayTotalCount[3] = 0;
                                    // Sixth line holds two leading fields, then a pair per
                                    // channel. It is accepted only if it has exactly 2n + 2
                                    // fields. For n = 3 that is 8 fields, and k visits 2, 4 and 6.
                                    header_line6_split = lineContent.Split(',');
                                    if ((header_line6_split.Length == (Global.DataLogViewTotalChannelCount[3] * 2 + 2)))
                                    {
                                        for (k = 2L; (k <= (Global.DataLogViewTotalChannelCount[3] * 2 + 1)); k += 2L)
                                        {
                                            // Only the first three characters of each channel
                                            // field are kept as the channel name. A field shorter
                                            // than three characters makes Substring throw.
                                            Global.DataLogViewChannelEnableListString[3, Global.DataLogViewChannelEnableListStringCount[3]] = header_line6_split[k].Substring(0, 3);
                                            Global.DataLogViewChannelEnableListStringCount[3]++;
                                            Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                                            Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = header_line6_split[k].Substring(0, 3);
                                            // The post-increment on this last assignment moves the
                                            // display count on only after Enable, Channel and
                                            // Function are all written to the same slot.
                                            Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Function = " ";
                                        }
                                    }
                                }
                            }
                            // Six lines were consumed, which matches the header length used to
                            // size file 0 in the recount.
                            Global.DataLogHeaderLineLength[3] = 6;
                        }
                        else
                        {
                            // New layout: the first five lines are read here. Line index 1 holds
                            // the per-file limit and line index 3 the channel count, both read as
                            // in the old layout.
                            for (i = 0; i < (Global.DataLogHeaderLineLength[3] - 1); i++)
                            {
                                lineContent = reader.ReadLine();
                                if ((i == 1L))
                                {
                                    header_line4_split = lineContent.Split(',');
                                    if ((header_line4_split.Length == 3))
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = long.Parse(header_line4_split[2]);
                                    }
                                    else if ((j == 1L))
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = 65000;
                                    }
                                    else
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[3] = 0;
                                    }
                                }
                                else if ((i == 3L))
                                {
                                    // Fourth line (index 3) gives the channel count, which sets
                                    // how many channel rows follow.
                                    header_line5_split = lineContent.Split(',');
                                    if ((header_line5_split.Length == 2))
                                    {
                                        Global.DataLogViewTotalChannelCount[3] = long.Parse(header_line5_split[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[3] = 0;
                                    }
                                }
                            }
                            // Reads n + 5 more lines. The first five are skipped, and each later
                            // line is one channel row (field 0 name, field 2 function), stored at
                            // i - 5 so the rows land at 0..n-1.
                            for (i = 0; i < (Global.DataLogViewTotalChannelCount[3] + 5); i++)
                            {
                                lineContent = reader.ReadLine();
                                if ((i >= 5))
                                {
                                    header_line6_to_last_split = lineContent.Split(',');
                                    // A row whose name is "NULL" gets an empty name and leaves its
                                    // function entry unset.
                                    if ((header_line6_to_last_split[0].Equals("NULL")))
                                    {
                                        dataInfo[i - 5] = "";
                                    }
                                    else
                                    {
                                        dataInfo[i - 5] = header_line6_to_last_split[0];
                                        functionInfo[i - 5] = header_line6_to_last_split[2];
                                    }
                                }
                            }
                            // One more line after the channel rows is read, so the reader sits at
                            // the first record.
                            lineContent = reader.ReadLine();
                            Global.DataLogViewChannelEnableListStringCount[3] = 0;
                            Global.TrendChartChannelDisplayTotalCount[3] = 0;
                            header_line6_split = lineContent.Split(',');
                            // Channel names and functions come from the per-channel rows, in row
                            // order. Each channel is enabled for the trend chart.
                            if (dataInfo.Length > 0 && functionInfo.Length > 0)
                            {
                                for (k = 0; (k < Global.DataLogViewTotalChannelCount[3]); k++)
                                {
                                    Global.DataLogViewChannelEnableListString[3, Global.DataLogViewChannelEnableListStringCount[3]] = dataInfo[k];
                                    Global.DataLogViewChannelEnableListStringCount[3]++;
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = dataInfo[k];
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Function = functionInfo[k];
                                }
                            }
                            else if ((header_line6_split.Length == (Global.DataLogViewTotalChannelCount[3] * 2 + 2)))
                            {
                                for (k = 2L; (k <= (Global.DataLogViewTotalChannelCount[3] * 2 + 1)); k += 2L)
                                {
                                    Global.DataLogViewChannelEnableListString[3, Global.DataLogViewChannelEnableListStringCount[3]] = header_line6_split[k].Substring(0, 3);
                                    Global.DataLogViewChannelEnableListStringCount[3]++;
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Enable = true;
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]].Channel = header_line6_split[k].Substring(0, 3);
                                    Global.TrendChartChannelDisplay[3, Global.TrendChartChannelDisplayTotalCount[3]++].Function = " ";
                                }
                            }
                            // Lines consumed by this path: 5 + (n + 5) + 1, which equals 6 + n +
                            // 5. For n = 4 that is 15, matching the lines just read.
                            Global.DataLogHeaderLineLength[3] = 6 + Global.DataLogViewTotalChannelCount[3] + 5;
                        }
                        // The per-file limit as read from the header, saved before any recount
                        // replaces it.
                        Global.FileExportFileMaxNumberSave[3] = Global.DataLogViewOnceFileMaxNumber[3];
                        // A multi-file log with no limit in its header derives the limit from file
                        // 0. File 0 is taken to be full, and it uses the header length of the last
                        // file's format.
                        if ((Global.DataLogViewOnceFileMaxNumber[3] == 0L && j > 1L))
                        {
                            fileName = Global.DataLogViewLoadFilePath[3] + Global.DataLogViewLoadFileName[3] + "_0" + Global.SaveFileNameExtension[3];
                            StreamReader reader1 = new StreamReader(fileName);
                            num_cur = 0;
                            // Counts every line of file 0 until end of file. The large bound only
                            // keeps the count finite.
                            for (i = 0; (i < 4000000000L); i++)
                            {
                                lineContent = reader1.ReadLine();
                                if ((lineContent == null))
                                {
                                    break;
                                }
                                num_cur++;
                            }
                            reader1.Close();
                            // Records = lines minus header. A file 0 of 65015 lines with a 15-line
                            // header gives a limit of 65000.
                            Global.DataLogViewOnceFileMaxNumber[3] = num_cur - Global.DataLogHeaderLineLength[3];
                        }
                        // Continues from just after the header and counts records in the last
                        // file, stopping at the limit or end of file. A limit of 0 counts nothing
                        // and leads to "No Load File".
                        for (i = 0; (i < Global.DataLogViewOnceFileMaxNumber[3]); i++)
                        {
                            lineContent = reader.ReadLine();
                            if ((lineContent == null))
                            {
                                break;
                            }
                            totalSubCount++;
                        }
                        reader.Close();
                        // Only a last file with at least one record rebuilds the channel pickers,
                        // plots and page counts.
                        if ((totalSubCount > 0L))
                        {
                            // Pickers are refilled only when the header yielded channels.
                            // Otherwise they keep their previous items.
                            if ((Global.DataLogViewChannelEnableListStringCount[3] > 0))
                            {
                                // The three channel pickers are refilled from the same list so
                                // their positions match; stored cursor indexes are applied
                                // afterwards.
                                this.HistogramChannel4ComboBox.Items.Clear();
                                this.PriCursorChannel4ComboBox.Items.Clear();
                                this.SecCursorChannel4ComboBox.Items.Clear();
                                if ((Global.DataLogViewChannelEnableListStringCount[3] > 0))
                                {
                                    for (i = 0; (i < Global.DataLogViewChannelEnableListStringCount[3]); i++)
                                    {
                                        this.HistogramChannel4ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[3, i]);
                                        this.PriCursorChannel4ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[3, i]);
                                        this.SecCursorChannel4ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[3, i]);
                                    }
                                    // Saved cursor indices beyond the new item count fall back to
                                    // the first channel.
                                    if (Global.GraphPriXCursorChannelIndex[3] >= this.HistogramChannel4ComboBox.Items.Count)
                                    {
                                        Global.GraphPriXCursorChannelIndex[3] = 0;
                                    }
                                    if (Global.GraphSecXCursorChannelIndex[3] >= this.SecCursorChannel4ComboBox.Items.Count)
                                    {
                                        Global.GraphSecXCursorChannelIndex[3] = 0;
                                    }
                                    this.HistogramChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                                    this.PriCursorChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                                    this.SecCursorChannel4ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[3];
                                }
                                else
                                {
                                    this.HistogramChannel4ComboBox.Items.Add("NONE");
                                    this.PriCursorChannel4ComboBox.Items.Add("NONE");
                                    this.SecCursorChannel4ComboBox.Items.Add("NONE");
                                    this.HistogramChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                                    this.PriCursorChannel4ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[3];
                                    this.SecCursorChannel4ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[3];
                                }
                            }
                            // One plot per channel is created, in channel order, so plot index ii
                            // lines up with channel display slot ii.
                            this.waveformGraph4.Plots.Clear();
                            WaveformPlot[] TrendTempWaveformPlot4 = new WaveformPlot[Global.DataLogViewTotalChannelCount[3]];
                            for (i = 0; (i < Global.DataLogViewTotalChannelCount[3]); i++)
                            {
                                TrendTempWaveformPlot4[i] = new WaveformPlot();
                                TrendTempWaveformPlot4[i].LineStep = LineStep.None;
                                // Each plot keeps at most 50000 points of history.
                                TrendTempWaveformPlot4[i].HistoryCapacity = 50000;
                                this.waveformGraph4.Plots.Add(TrendTempWaveformPlot4[i]);
                            }
                            int ii;
                            for (ii = 0; (ii < Global.DataLogViewTotalChannelCount[3]); ii++)
                            {
                                // Plot colors come from the fixed per-view color table by channel
                                // index.
                                this.waveformGraph4.Plots[ii].LineColor = Global.TrendChartLineColorArray[3, ii];
                            }
                            int jj;
                            for (jj = 0; (jj < Global.TrendChartChannelDisplayTotalCount[3]); jj++)
                            {
                                // The display table copies each plot's color. It also gets a
                                // label: empty for old files, the channel name for new ones.
                                Global.TrendChartChannelDisplay[3, jj].LineColor = this.waveformGraph4.Plots[jj].LineColor;
                                if (Global.LoadFileSoftwareVersionD < 1.04)
                                {
                                    Global.TrendChartChannelDisplay[3, jj].Label = "";
                                }
                                else
                                {
                                    Global.TrendChartChannelDisplay[3, jj].Label = dataInfo[jj];
                                }
                            }
                            // Signals that the trend-chart info display should be rebuilt from the
                            // updated channel table.
                            Global.TrendChartInfoWindowRefreshFlag[3] = true;
                            // Total records = limit × (j - 1) + records in the last file. With a
                            // limit of 65000, j = 3 and 1200 in the last file, that gives 131200.
                            temp1 = (Global.DataLogViewOnceFileMaxNumber[3] * (j - 1));
                            temp1 = (temp1 + totalSubCount);
                            // Pages round up: 131200 records at 1000 per page give 131 remainder
                            // 200, so 132 pages.
                            temp2 = (temp1 / Global.DataLogViewOncePageMaxNumber[3]);
                            if (((temp1 % Global.DataLogViewOncePageMaxNumber[3]) != 0L) && ((temp1 % Global.DataLogViewOncePageMaxNumber[3]) != 0L))
                            {
                                temp2 = temp2 + 1;
                            }
                            // Both the live page count and its saved copy start from this computed
                            // value.
                            Global.DataLogViewTotalNumber[3] = temp1;
                            Global.DataLogViewTotalPage[3] = temp2;
                            Global.DataLogViewTotalPageSave[3] = temp2;
                            // Recomputes the page total for this view from the values just stored.
                            LogViewCaluTotalPage4();
                            // A non-empty log shows page 1 and starts the view job. Otherwise the
                            // page is set to 0 and only the page display is refreshed.
                            if ((Global.DataLogViewTotalNumber[3] != 0L && Global.DataLogViewTotalPage[3] > 0L))
                            {
                                Global.DataLogViewPage[3] = 1;
                                Global.DataLogViewTotalPageRefreshFlag[3] = true;
                                StartLogViewJob4(false);
                            }
                            else
                            {
                                Global.DataLogViewPage[3] = 0;
                                Global.DataLogViewTotalPageRefreshFlag[3] = true;
                            }
                            // Each value is shown in two labels, and the second label always
                            // copies the first.
                            OpenFileNameLabel4.Text = Global.DataLogViewLoadFileName[3];
                            OpenFileName1Label4.Text = OpenFileNameLabel4.Text;
                            LogTotalCountLabel4.Text = Global.DataLogViewTotalNumber[3].ToString(new CultureInfo("en-US"));
                            LogTotalCount1Label4.Text = LogTotalCountLabel4.Text;
                            LogTotalCHValueLabel4.Text = Global.DataLogViewTotalChannelCount[3].ToString(new CultureInfo("en-US"));
                            LogTotalCHValue1Label4.Text = LogTotalCHValueLabel4.Text;
                            // The freshly loaded channel list counts as unchanged for export.
                            Global.FileExportChannelisChangeFlag[3] = false;
                        }
                        else
                        {
                            // The files exist but the last one has no records. The name labels are
                            // reset and the graph and histogram are cleared.
                            OpenFileNameLabel4.Text = "No Load File";
                            OpenFileName1Label4.Text = OpenFileNameLabel4.Text;
                            // Invoke runs the clear routine through the form's message thread and
                            // waits for it, passing 0 as its only argument.
                            this.Invoke(new ClearGraphicDataHandler(ClearGraphicData4), new object[] {
                                    0});
                            this.Invoke(new ClearHistogramDataHandler(ClearHistogramData4), new object[] {
                                    0});
                        }
                    }
                    else
                    {
                        // No name_0 file: page state is zeroed, the displays are cleared, and an
                        // error box is shown.
                        OpenFileNameLabel4.Text = "No Load File";
                        OpenFileName1Label4.Text = OpenFileNameLabel4.Text;
                        Global.DataLogViewPage[3] = 0;
                        Global.DataLogViewTotalPage[3] = 0;
                        Global.DataLogViewTotalPageSave[3] = 0;
                        Global.DataLogViewTotalPageRefreshFlag[3] = true;
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData4), new object[] {
                                0});
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData4), new object[] {
                                0});
                        // Languare 1 and 2 select the two Chinese message texts. Any other value
                        // shows English.
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("檔案不存在", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("档案不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            default:
                                MessageBox.Show("File Not Found", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure while opening or parsing ends here. The exception text is shown, and
                // the box caption follows the same language choice.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Page-size picker for view index 0; its twin is the "1" picker of the same view. The
        /// handler maps the index to a records-per-page value. A new, non-zero value resets the
        /// view to page 1, recomputes pages and restarts the view job.
        /// </summary>
        private void LogViewPageMaxNumberToolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            // Setting the twin's index raises the twin's handler only when the index differs. That
            // handler writes the same index back (no further event) and applies the new size
            // first. When control returns here, num already equals the stored size, so the refresh
            // runs once.
            LogViewPageMaxNumber1ToolStripComboBox1.SelectedIndex = LogViewPageMaxNumberToolStripComboBox1.SelectedIndex;
            // Indexes 0 to 5 map to 1000, 2000, 5000, 10000, 50000 and 100000 records per page.
            // Any other index, such as -1 for no selection, gives 0.
            switch (LogViewPageMaxNumberToolStripComboBox1.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            // A zero (unknown index) or an unchanged size leaves paging alone.
            if (!(num == Global.DataLogViewOncePageMaxNumber[0]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[0] = num;
                // The graph buffer is sized to one page. The largest choice, 100000, fits in int.
                Global.GraphLogViewBufferSize[0] = (int)num;
                // Page is set to 1 before recomputing, so the page total is calculated from a
                // valid position.
                Global.DataLogViewPage[0] = 1;
                LogViewCaluTotalPage1();
                if ((Global.DataLogViewTotalNumber[0] != 0L && Global.DataLogViewTotalPage[0] > 0L))
                {
                    Global.DataLogViewPage[0] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[0] = true;
                    StartLogViewJob1(false);
                }
                else
                {
                    Global.DataLogViewPage[0] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[0] = true;
                }
            }
        }

        /// <summary>
        /// Same mapping and refresh for view index 1, mirrored with its "1" picker.
        /// </summary>
        private void LogViewPageMaxNumberToolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumber1ToolStripComboBox2.SelectedIndex = LogViewPageMaxNumberToolStripComboBox2.SelectedIndex;
            switch (LogViewPageMaxNumberToolStripComboBox2.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[1]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[1] = num;
                Global.GraphLogViewBufferSize[1] = (int)num;
                Global.DataLogViewPage[1] = 1;
                LogViewCaluTotalPage2();
                if ((Global.DataLogViewTotalNumber[1] != 0L && Global.DataLogViewTotalPage[1] > 0L))
                {
                    Global.DataLogViewPage[1] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[1] = true;
                    StartLogViewJob2(false);
                }
                else
                {
                    Global.DataLogViewPage[1] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[1] = true;
                }
            }
        }

        /// <summary>
        /// Same mapping and refresh for view index 2, mirrored with its "1" picker.
        /// </summary>
        private void LogViewPageMaxNumberToolStripComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumber1ToolStripComboBox3.SelectedIndex = LogViewPageMaxNumberToolStripComboBox3.SelectedIndex;
            switch (LogViewPageMaxNumberToolStripComboBox3.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[2]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[2] = num;
                Global.GraphLogViewBufferSize[2] = (int)num;
                Global.DataLogViewPage[2] = 1;
                LogViewCaluTotalPage3();
                if ((Global.DataLogViewTotalNumber[2] != 0L && Global.DataLogViewTotalPage[2] > 0L))
                {
                    Global.DataLogViewPage[2] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[2] = true;
                    StartLogViewJob3(false);
                }
                else
                {
                    Global.DataLogViewPage[2] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[2] = true;
                }
            }
        }

        /// <summary>
        /// Same mapping and refresh for view index 3. The page size set here is the divisor used
        /// when a log is opened for this view.
        /// </summary>
        private void LogViewPageMaxNumberToolStripComboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumber1ToolStripComboBox4.SelectedIndex = LogViewPageMaxNumberToolStripComboBox4.SelectedIndex;
            switch (LogViewPageMaxNumberToolStripComboBox4.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[3]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[3] = num;
                Global.GraphLogViewBufferSize[3] = (int)num;
                Global.DataLogViewPage[3] = 1;
                LogViewCaluTotalPage4();
                if ((Global.DataLogViewTotalNumber[3] != 0L && Global.DataLogViewTotalPage[3] > 0L))
                {
                    Global.DataLogViewPage[3] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[3] = true;
                    StartLogViewJob4(false);
                }
                else
                {
                    Global.DataLogViewPage[3] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[3] = true;
                }
            }
        }

        /// <summary>
        /// Twin picker for view index 0: it copies its index to the tool-strip picker and applies
        /// the same mapping. Changing either picker of a pair gives the same page size and one
        /// refresh.
        /// </summary>
        private void LogViewPageMaxNumber1ToolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumberToolStripComboBox1.SelectedIndex = LogViewPageMaxNumber1ToolStripComboBox1.SelectedIndex;
            switch (LogViewPageMaxNumber1ToolStripComboBox1.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[0]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[0] = num;
                Global.GraphLogViewBufferSize[0] = (int)num;
                Global.DataLogViewPage[0] = 1;
                LogViewCaluTotalPage1();
                if ((Global.DataLogViewTotalNumber[0] != 0L && Global.DataLogViewTotalPage[0] > 0L))
                {
                    Global.DataLogViewPage[0] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[0] = true;
                    StartLogViewJob1(false);
                }
                else
                {
                    Global.DataLogViewPage[0] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[0] = true;
                }
            }
        }

        /// <summary>
        /// Twin picker for view index 1, mirrored the same way.
        /// </summary>
        private void LogViewPageMaxNumber1ToolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumberToolStripComboBox2.SelectedIndex = LogViewPageMaxNumber1ToolStripComboBox2.SelectedIndex;
            switch (LogViewPageMaxNumber1ToolStripComboBox2.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[1]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[1] = num;
                Global.GraphLogViewBufferSize[1] = (int)num;
                Global.DataLogViewPage[1] = 1;
                LogViewCaluTotalPage2();
                if ((Global.DataLogViewTotalNumber[1] != 0L && Global.DataLogViewTotalPage[1] > 0L))
                {
                    Global.DataLogViewPage[1] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[1] = true;
                    StartLogViewJob2(false);
                }
                else
                {
                    Global.DataLogViewPage[1] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[1] = true;
                }
            }
        }

        /// <summary>
        /// Twin picker for view index 2, mirrored the same way.
        /// </summary>
        private void LogViewPageMaxNumber1ToolStripComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumberToolStripComboBox3.SelectedIndex = LogViewPageMaxNumber1ToolStripComboBox3.SelectedIndex;
            switch (LogViewPageMaxNumber1ToolStripComboBox3.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[2]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[2] = num;
                Global.GraphLogViewBufferSize[2] = (int)num;
                Global.DataLogViewPage[2] = 1;
                LogViewCaluTotalPage3();
                if ((Global.DataLogViewTotalNumber[2] != 0L && Global.DataLogViewTotalPage[2] > 0L))
                {
                    Global.DataLogViewPage[2] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[2] = true;
                    StartLogViewJob3(false);
                }
                else
                {
                    Global.DataLogViewPage[2] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[2] = true;
                }
            }
        }

        /// <summary>
        /// Twin picker for view index 3. The page size it stores is used by
        /// LogOpenFileToolStripButton4_Click when computing pages.
        /// </summary>
        private void LogViewPageMaxNumber1ToolStripComboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int64 num;
            LogViewPageMaxNumberToolStripComboBox4.SelectedIndex = LogViewPageMaxNumber1ToolStripComboBox4.SelectedIndex;
            switch (LogViewPageMaxNumber1ToolStripComboBox4.SelectedIndex)
            {
                case 0:
                    num = 1000;
                    break;
                case 1:
                    num = 2000;
                    break;
                case 2:
                    num = 5000;
                    break;
                case 3:
                    num = 10000;
                    break;
                case 4:
                    num = 50000;
                    break;
                case 5:
                    num = 100000;
                    break;
                default:
                    num = 0;
                    break;
            }
            if (!(num == Global.DataLogViewOncePageMaxNumber[3]) && num != 0)
            {
                Global.DataLogViewOncePageMaxNumber[3] = num;
                Global.GraphLogViewBufferSize[3] = (int)num;
                Global.DataLogViewPage[3] = 1;
                LogViewCaluTotalPage4();
                if ((Global.DataLogViewTotalNumber[3] != 0L && Global.DataLogViewTotalPage[3] > 0L))
                {
                    Global.DataLogViewPage[3] = 1;
                    Global.DataLogViewTotalPageRefreshFlag[3] = true;
                    StartLogViewJob4(false);
                }
                else
                {
                    Global.DataLogViewPage[3] = 0;
                    Global.DataLogViewTotalPageRefreshFlag[3] = true;
                }
            }
        }

        /// <summary>
        /// Clears the saved-path flag for view index 0, then calls that view's tool-strip open
        /// handler with null sender and args.
        /// </summary>
        private void LogOpenFileButton1_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[0] = false;
            LogOpenFileToolStripButton1_Click(null, null);
        }
        /// <summary>
        /// Same for view index 1.
        /// </summary>
        private void LogOpenFileButton2_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[1] = false;
            LogOpenFileToolStripButton2_Click(null, null);
        }
        /// <summary>
        /// Same for view index 2.
        /// </summary>
        private void LogOpenFileButton3_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[2] = false;
            LogOpenFileToolStripButton3_Click(null, null);
        }
        /// <summary>
        /// With the flag cleared, LogOpenFileToolStripButton4_Click always shows the folder dialog.
        /// It does not reuse the saved path, and it does not read its null arguments.
        /// </summary>
        private void LogOpenFileButton4_Click(object sender, EventArgs e)
        {
            Global.SaveFilePathSaveUserFlag[3] = false;
            LogOpenFileToolStripButton4_Click(null, null);
        }
    }
}
