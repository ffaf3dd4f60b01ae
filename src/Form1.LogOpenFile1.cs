/*
 * Loads a series of log files, chosen as a folder, into the log view tab. The folder name becomes
 * the base name, and files Name_0, Name_1, … with the configured extension are counted until one
 * is missing. The header of the last file in the series is read twice. The first pass gets a
 * software version number, and that number picks between a short six-line header and a longer one
 * with a row per channel. The second pass fills in the per-file record limit, the channel count
 * and the channel names. Record counts give totals and page counts, which go into Global arrays at
 * index 0, the channel combo boxes and the waveform graph before the first page is loaded.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO.Ports;
using System.IO;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Numerics;
using NPOI;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region LOGViewTab

        #region SaveXMLfile
        /// <summary>
        /// Click handler for opening a log series. It picks a folder (or reuses a saved path),
        /// counts the numbered files, parses the last file's header and sets up the combo boxes,
        /// graph plots and labels. When records exist it starts the log view job on page 1;
        /// otherwise it clears the graph and histogram. Any exception along the way, such as a
        /// header line that is missing (so Split runs on null) or a number that does not parse,
        /// ends in the catch block's message box.
        /// </summary>
        private void LogOpenFileToolStripButton1_Click(object sender, EventArgs e)
        {
            // j ends up as the number of consecutive files Name_0 … Name_(j-1); PageTotalCount
            // counts the data records found in the last of them.
            long i = 0, j = 0, SlashIndexValue = 0, SlashLength = 0, LineIndex = 0, PageTotalCount = 0;
            long TotalLogCnt = 0, PageTotalCnt = 0;
            String file;
            string line = null;
            // Per-channel function names and units taken from the channel rows of newer headers,
            // indexed by channel. A channel count above 140 makes the writes throw and land in the
            // catch block.
            string[] FuncolumnString = new string[140];
            string[] UnitcolumnString = new string[140];

            try
            {
                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                folderBrowserDialog1.ShowNewFolderButton = false;

                // Default start folder for the dialog: a demo folder in demo mode, otherwise a
                // folder named after VendorName[0], with a fixed name used when that is null.
                if (Global.DemoTest)
                {
                    folderBrowserDialog1.SelectedPath = Global.PersonalFilePath[0] + "\\" + "DAQ-Demo" + "\\" + "DAQ-Data Logger" + "\\";
                }
                else
                {
                    if (Global.VendorName[0] == null)
                    {
                        folderBrowserDialog1.SelectedPath = Global.PersonalFilePath[0] + "\\" + "PelneTra" + "\\" + "DAQ-Data Logger" + "\\";
                    }
                    else
                    {
                        folderBrowserDialog1.SelectedPath = Global.PersonalFilePath[0] + "\\" + Global.VendorName[0] + "\\" + "DAQ-Data Logger" + "\\";
                    }
                }

                // When a saved path was flagged, the dialog is skipped. The text after the last
                // backslash is cut off, so "...\Run1\Run1_0.ext" would become "...\Run1".
                if (Global.SaveFilePathSaveUserFlag[0] && Global.SaveFilePathSave[0] != null)
                {
                    folderBrowserDialog1.SelectedPath = Global.SaveFilePathSave[0];
                    SlashIndexValue = folderBrowserDialog1.SelectedPath.LastIndexOf("\\");
                    folderBrowserDialog1.SelectedPath = folderBrowserDialog1.SelectedPath.Substring(0, (int)SlashIndexValue);
                }
                else
                {
                    // Cancelling the dialog leaves every Global value and label unchanged.
                    if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // The saved-path shortcut is used for one open only, so the next click shows the
                // dialog again.
                Global.SaveFilePathSaveUserFlag[0] = false;

                if (folderBrowserDialog1.SelectedPath != null)
                {
                    Global.DataLogViewLoadFilePath[0] = folderBrowserDialog1.SelectedPath.Replace('/', '\\'); // cut at backslashes below

                    // The last path segment becomes the base file name. For
                    // "C:\Data\Documents\Run1" the last backslash sits at index 17, SlashLength is
                    // 5, and Substring(18, 4) gives "Run1".
                    SlashIndexValue = Global.DataLogViewLoadFilePath[0].LastIndexOf("\\");
                    SlashLength = Global.DataLogViewLoadFilePath[0].Length - SlashIndexValue;
                    Global.DataLogViewLoadFileName[0] = Global.DataLogViewLoadFilePath[0].Substring((int)(SlashIndexValue + 1), (int)(SlashLength - 1));

                    // A trailing backslash lets the base name be appended directly when file paths
                    // are built below.
                    Global.DataLogViewLoadFilePath[0] += "\\";

                    // Short display path from "Documents" on, prefixed "\My ":
                    // "C:\Data\Documents\Run1\" gives "\My Documents\Run1\". Without "\Documents",
                    // LastIndexOf returns -1 and the whole path follows the prefix.
                    SlashIndexValue = Global.DataLogViewLoadFilePath[0].LastIndexOf("\\Documents");
                    SlashLength = Global.DataLogViewLoadFilePath[0].Length - SlashIndexValue;

                    Global.DataLogViewLoadFileShortPath[0] = Global.DataLogViewLoadFilePath[0].Substring((int)(SlashIndexValue + 1), (int)(SlashLength - 1));
                    Global.DataLogViewLoadFileShortPath[0] = "\\My " + Global.DataLogViewLoadFileShortPath[0];

                    // Probes Name_0, Name_1, … in order and stops at the first missing file, so a
                    // gap ends the series. If _0, _1 and _2 exist but _3 does not, j is 3.
                    while (true)
                    {
                        file = Global.DataLogViewLoadFilePath[0] + Global.DataLogViewLoadFileName[0] + "_" + j.ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[0];

                        if (!File.Exists(file))
                        {
                            break;
                        }
                        j++;
                    }

                    Global.DataLogViewTotalSubCount[0] = j;

                    // Zero files found takes the else branch at the end, which resets the page
                    // state and reports the file as missing.
                    if (j > 0)
                    {
                        // Reset to the six-line header before parsing, since a previous load may
                        // have left the longer length here.
                        Global.DataLogHeaderLineLength[0] = 6;

                        // Header data comes from the last file of the series, index j - 1.
                        file = Global.DataLogViewLoadFilePath[0] + Global.DataLogViewLoadFileName[0] + "_" + (j - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[0];

                        StreamReader HeaderLineFile11 = new StreamReader(file);

                        for (LineIndex = 0; LineIndex < Global.DataLogHeaderLineLength[0]; LineIndex++)
                        {
                            line = HeaderLineFile11.ReadLine();

                            if (LineIndex == 2)
                            {
                                String[] mstrs1 = line.Split(',');
                                if (mstrs1.Length == 4)
                                {
                                    String ss11 = null;
                                    // Takes four characters of field 1, skipping its first one;
                                    // for a field " 1.05" this gives "1.05" and so 1.05.
                                    ss11 = mstrs1[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(ss11, new CultureInfo("en-US"));
                                }
                            }
                            else if (LineIndex == 4)
                            {
                                String[] mstrs1 = line.Split(',');
                                if (mstrs1.Length == 4)
                                {
                                    String ss11 = null;
                                    ss11 = mstrs1[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(ss11, new CultureInfo("en-US"));
                                }
                            }
                        }
                        HeaderLineFile11.Close();

                        file = Global.DataLogViewLoadFilePath[0] + Global.DataLogViewLoadFileName[0] + "_" + (j - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[0];

                        // The same file is opened again so that reading starts from the first line
                        // for the full parse.
                        StreamReader HeaderLineFile1 = new StreamReader(file);

                        if (Global.LoadFileSoftwareVersionD < 1.04)
                        {
                            for (LineIndex = 0; LineIndex < Global.DataLogHeaderLineLength[0]; LineIndex++)
                            {
                                line = HeaderLineFile1.ReadLine();

                                if (LineIndex == 1)
                                {
                                    String[] mstrs1 = line.Split(',');
                                    if (mstrs1.Length == 3)
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[0] = long.Parse(mstrs1[2]);
                                    }
                                    else
                                    {
                                        if (j == 1)
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[0] = 65000;
                                        }
                                        else
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[0] = 0;
                                        }
                                    }
                                }
                                else if (LineIndex == 2)
                                {
                                    String[] mstrs1 = line.Split(',');
                                    if (mstrs1.Length == 2)
                                    {
                                        Global.DataLogViewTotalChannelCount[0] = long.Parse(mstrs1[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[0] = 0;
                                    }
                                }
                                else if (LineIndex == 5)
                                {
                                    Global.DataLogViewChannelEnableListStringCount[0] = 0;
                                    Global.TrendChartChannelDisplayTotalCount[0] = 0;
                                    String[] mstrs1 = line.Split(',');
                                    // The column header row must have two fields per channel plus
                                    // two leading ones. With 3 channels that is 8 fields, and
                                    // names come from fields 2, 4 and 6, each cut to its first
                                    // three characters.
                                    if (mstrs1.Length == (Global.DataLogViewTotalChannelCount[0] * 2 + 2))
                                    {
                                        for (i = 2; i < (Global.DataLogViewTotalChannelCount[0] * 2 + 2); i += 2)
                                        {
                                            Global.DataLogViewChannelEnableListString[0, Global.DataLogViewChannelEnableListStringCount[0]] = mstrs1[i].Substring(0, 3);
                                            Global.DataLogViewChannelEnableListStringCount[0]++;

                                            Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                                            Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = mstrs1[i].Substring(0, 3);
                                            // The post-increment on the last of the three writes
                                            // moves to the next display slot only after Enable,
                                            // Channel and Function are set for this one.
                                            Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Function = " ";

                                        }
                                    }

                                }
                            }

                            Global.DataLogHeaderLineLength[0] = 6;

                        }
                        else
                        {
                            for (LineIndex = 0; LineIndex < (Global.DataLogHeaderLineLength[0] - 1); LineIndex++)
                            {
                                line = HeaderLineFile1.ReadLine();

                                if (LineIndex == 1)
                                {
                                    String[] mstrs1 = line.Split(',');
                                    if (mstrs1.Length == 3)
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[0] = long.Parse(mstrs1[2]);
                                    }
                                    else
                                    {
                                        if (j == 1)
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[0] = 65000;
                                        }
                                        else
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[0] = 0;
                                        }
                                    }
                                }
                                else if (LineIndex == 3)
                                {
                                    String[] mstrs1 = line.Split(',');
                                    if (mstrs1.Length == 2)
                                    {
                                        Global.DataLogViewTotalChannelCount[0] = long.Parse(mstrs1[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[0] = 0;
                                    }
                                }
                            }

                            // Reads five more lines that are not parsed, then one row per channel.
                            // Field 0 of each row is the function name ("NULL" becomes empty) and
                            // field 2 is the unit; a "NULL" row leaves its unit entry unset.
                            for (LineIndex = 0; LineIndex < (Global.DataLogViewTotalChannelCount[0] + 5); LineIndex++)
                            {
                                line = HeaderLineFile1.ReadLine();

                                if (LineIndex >= 5)
                                {
                                    String[] mstrs1 = line.Split(',');

                                    if (mstrs1[0].Equals("NULL"))
                                    {
                                        FuncolumnString[LineIndex - 5] = "";
                                    }
                                    else
                                    {
                                        FuncolumnString[LineIndex - 5] = mstrs1[0];
                                        UnitcolumnString[LineIndex - 5] = mstrs1[2];
                                    }
                                }
                            }
                            // The column header row after the channel rows is read so that the
                            // next ReadLine returns the first data record.
                            line = HeaderLineFile1.ReadLine();
                            Global.DataLogViewChannelEnableListStringCount[0] = 0;
                            Global.TrendChartChannelDisplayTotalCount[0] = 0;
                            String[] mstrs11 = line.Split(',');

                            if ((FuncolumnString.Length > 0) && (UnitcolumnString.Length > 0))
                            {
                                // Channel names come from the function column, and the unit is
                                // stored in each display slot's Function field.
                                for (i = 0; i < Global.DataLogViewTotalChannelCount[0]; i++)
                                {
                                    Global.DataLogViewChannelEnableListString[0, Global.DataLogViewChannelEnableListStringCount[0]] = FuncolumnString[i];
                                    Global.DataLogViewChannelEnableListStringCount[0]++;

                                    Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                                    Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = FuncolumnString[i];
                                    Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Function = UnitcolumnString[i];
                                }
                            }
                            else
                            {
                                if (mstrs11.Length == (Global.DataLogViewTotalChannelCount[0] * 2 + 2))
                                {
                                    for (i = 2; i < (Global.DataLogViewTotalChannelCount[0] * 2 + 2); i += 2)
                                    {
                                        Global.DataLogViewChannelEnableListString[0, Global.DataLogViewChannelEnableListStringCount[0]] = mstrs11[i].Substring(0, 3);
                                        Global.DataLogViewChannelEnableListStringCount[0]++;

                                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Enable = true;
                                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]].Channel = mstrs11[i].Substring(0, 3);
                                        Global.TrendChartChannelDisplay[0, Global.TrendChartChannelDisplayTotalCount[0]++].Function = " ";
                                    }
                                }
                            }

                            // Header length for newer files is 5 + 5 + N + 1 lines, the same as
                            // the lines read above. For 4 channels that is 15.
                            Global.DataLogHeaderLineLength[0] = 6 + Global.DataLogViewTotalChannelCount[0] + 5;
                        }

                        // The export keeps the per-file limit as read from the header, before any
                        // recount below.
                        Global.FileExportFileMaxNumberSave[0] = Global.DataLogViewOnceFileMaxNumber[0];

                        // When several files exist but no limit was found, the limit is taken from
                        // Name_0: its line count minus the header length. A 1015-line file with a
                        // 15-line header gives 1000 records per file.
                        if ((Global.DataLogViewOnceFileMaxNumber[0] == 0) && (j > 1))
                        {
                            file = Global.DataLogViewLoadFilePath[0] + Global.DataLogViewLoadFileName[0] + "_" + 0 + Global.SaveFileNameExtension[0];

                            StreamReader LineFile1 = new StreamReader(file);

                            TotalLogCnt = 0;

                            // The loop bound only caps the count; reading normally stops at end of
                            // file.
                            for (LineIndex = 0; LineIndex < 4000000000; LineIndex++)
                            {
                                line = LineFile1.ReadLine();

                                if (line == null)
                                {
                                    break;
                                }

                                TotalLogCnt++;
                            }

                            Global.DataLogViewOnceFileMaxNumber[0] = TotalLogCnt - Global.DataLogHeaderLineLength[0];
                        }

                        // Continues reading the last file from just after its header and counts
                        // data lines, up to the per-file limit, to get the records in that file.
                        for (LineIndex = 0; LineIndex < Global.DataLogViewOnceFileMaxNumber[0]; LineIndex++)
                        {
                            line = HeaderLineFile1.ReadLine();

                            if (line == null)
                            {
                                break;
                            }
                            PageTotalCount++;
                        }
                        HeaderLineFile1.Close();

                        // A last file with no data rows is treated as nothing loaded, even if
                        // earlier files hold records.
                        if (PageTotalCount > 0)
                        {
                            if (Global.DataLogViewChannelEnableListStringCount[0] > 0)
                            {
                                // The three channel selectors are refilled from the channel name
                                // list in the same order, so one index means the same channel in
                                // each.
                                HistogramChannel1ComboBox.Items.Clear();
                                PriCursorChannel1ComboBox.Items.Clear();
                                SecCursorChannel1ComboBox.Items.Clear();

                                if (Global.DataLogViewChannelEnableListStringCount[0] > 0)
                                {
                                    for (i = 0; i < Global.DataLogViewChannelEnableListStringCount[0]; i++)
                                    {
                                        HistogramChannel1ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[0, i]);
                                        PriCursorChannel1ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[0, i]);
                                        SecCursorChannel1ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[0, i]);
                                    }

                                    // Saved cursor indices beyond the new item count fall back to
                                    // the first channel.
                                    if (Global.GraphPriXCursorChannelIndex[0] >= HistogramChannel1ComboBox.Items.Count)
                                    {
                                        Global.GraphPriXCursorChannelIndex[0] = 0;
                                    }
                                    if (Global.GraphSecXCursorChannelIndex[0] >= SecCursorChannel1ComboBox.Items.Count)
                                    {
                                        Global.GraphSecXCursorChannelIndex[0] = 0;
                                    }
                                    // The histogram selector follows the primary cursor index.
                                    HistogramChannel1ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[0];
                                    PriCursorChannel1ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[0];
                                    SecCursorChannel1ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[0];
                                }
                                else
                                {
                                    HistogramChannel1ComboBox.Items.Add("NONE");
                                    PriCursorChannel1ComboBox.Items.Add("NONE");
                                    SecCursorChannel1ComboBox.Items.Add("NONE");
                                    HistogramChannel1ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[0];
                                    PriCursorChannel1ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[0];
                                    SecCursorChannel1ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[0];
                                }
                            }

                            // One plot per channel, with no step drawing and room for 50000 points
                            // of history each. Plot k matches channel k.
                            waveformGraph1.Plots.Clear();
                            WaveformPlot[] plot1 = new WaveformPlot[(int)Global.DataLogViewTotalChannelCount[0]];

                            for (i = 0; i < Global.DataLogViewTotalChannelCount[0]; i++)
                            {
                                plot1[i] = new WaveformPlot();
                                plot1[i].LineStep = LineStep.None;
                                plot1[i].HistoryCapacity = 50000;
                                waveformGraph1.Plots.Add(plot1[i]);
                            }

                            int k;

                            for (k = 0; k < Global.DataLogViewTotalChannelCount[0]; k++)
                            {
                                // Line colours come from row 0 of the colour table, by channel
                                // index.
                                waveformGraph1.Plots[k].LineColor = Global.TrendChartLineColorArray[0, k];
                            }

                            int m;

                            // The display slots take the colour of the plot at the same index.
                            // Labels stay empty for files below 1.04 and use the function names
                            // otherwise.
                            for (m = 0; m < Global.TrendChartChannelDisplayTotalCount[0]; m++)
                            {
                                Global.TrendChartChannelDisplay[0, m].LineColor = waveformGraph1.Plots[m].LineColor;

                                if (Global.LoadFileSoftwareVersionD < 1.04)
                                {
                                    Global.TrendChartChannelDisplay[0, m].Label = "";
                                }
                                else
                                {
                                    Global.TrendChartChannelDisplay[0, m].Label = FuncolumnString[m];
                                }
                            }

                            Global.TrendChartInfoWindowRefreshFlag[0] = true;

                            // Total records are full files times the per-file limit plus the
                            // records in the last file, and pages are rounded up. With j = 3, a
                            // limit of 1000 and 250 records in the last file, the total is 2250; a
                            // page size of 500 gives 4 pages with 250 left over, so 5 pages.
                            TotalLogCnt = (Global.DataLogViewOnceFileMaxNumber[0] * (j - 1));
                            TotalLogCnt += PageTotalCount;
                            PageTotalCnt = (TotalLogCnt / (Global.DataLogViewOncePageMaxNumber[0]));

                            if (((TotalLogCnt % (Global.DataLogViewOncePageMaxNumber[0])) != 0)
                                && ((TotalLogCnt % (Global.DataLogViewOncePageMaxNumber[0])) != 0))
                            {
                                PageTotalCnt++;
                            }

                            // The page total is stored twice, once as the working value and once
                            // in the Save copy.
                            Global.DataLogViewTotalNumber[0] = TotalLogCnt;
                            Global.DataLogViewTotalPage[0] = PageTotalCnt;
                            Global.DataLogViewTotalPageSave[0] = PageTotalCnt;

                            // Called once the totals are stored. The page check below reads
                            // DataLogViewTotalPage after this call returns.
                            LogViewCaluTotalPage1();

                            if ((Global.DataLogViewTotalNumber[0] != 0) && (Global.DataLogViewTotalPage[0] > 0))
                            {
                                // The first page is loaded by the view job; the refresh flag marks
                                // the page display for update.
                                Global.DataLogViewPage[0] = 1;
                                Global.DataLogViewTotalPageRefreshFlag[0] = true;

                                StartLogViewJob1((object)false);

                            }
                            else
                            {
                                Global.DataLogViewPage[0] = 0;
                                Global.DataLogViewTotalPageRefreshFlag[0] = true;
                            }

                            // Each value is shown in two labels, the second copying the first.
                            OpenFileNameLabel1.Text = Global.DataLogViewLoadFileName[0];
                            OpenFileName1Label1.Text = OpenFileNameLabel1.Text;
                            LogTotalCountLabel1.Text = Global.DataLogViewTotalNumber[0].ToString(new CultureInfo("en-US"));
                            LogTotalCount1Label1.Text = LogTotalCountLabel1.Text;
                            LogTotalCHValueLabel1.Text = Global.DataLogViewTotalChannelCount[0].ToString(new CultureInfo("en-US"));
                            LogTotalCHValue1Label1.Text = LogTotalCHValueLabel1.Text;
                            // A fresh load clears the channel-changed flag used by the export.
                            Global.FileExportChannelisChangeFlag[0] = false;
                        }
                        else
                        {
                            // No records in the last file: the file name label is reset, and the
                            // graph and histogram for view 0 are cleared through Invoke.
                            OpenFileNameLabel1.Text = "No Load File";
                            OpenFileName1Label1.Text = OpenFileNameLabel1.Text;

                            this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), new object[] { (int)0 });
                            this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), new object[] { (int)0 });
                        }
                    }
                    else
                    {
                        // No Name_0 file was found. Page state is zeroed, the graph and histogram
                        // are cleared, and a message is shown in the language selected by
                        // Global.Languare.
                        OpenFileNameLabel1.Text = "No Load File";
                        OpenFileName1Label1.Text = OpenFileNameLabel1.Text;
                        Global.DataLogViewPage[0] = 0;
                        Global.DataLogViewTotalPage[0] = 0;
                        Global.DataLogViewTotalPageSave[0] = 0;
                        Global.DataLogViewTotalPageRefreshFlag[0] = true;

                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), new object[] { (int)0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), new object[] { (int)0 });

                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("檔案不存在", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case 2:
                                MessageBox.Show("档案不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            // Language 0 and any value other than 1 or 2 use the English message.
                            case 0:
                            default:
                                MessageBox.Show("File Not Found", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown with a title in the selected language, and the
                // handler returns without changing anything further.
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
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }

            return;
        }
        #endregion
        #endregion
    }
}
