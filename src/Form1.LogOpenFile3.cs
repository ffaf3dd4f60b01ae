/*
 * Loads a saved multi-file data log into the third log view, which uses slot 2 of every Global
 * array and the controls whose names end in 3. The user picks a folder, or a saved path is reused.
 * The folder's own name becomes the base name, and files named base_0, base_1 and so on are
 * counted until one is missing. The last file's header gives the version, rows per file, channel
 * count and channel list, and its data rows are then counted. These results fill the channel
 * lists, combo boxes, plots and page totals before StartLogViewJob3 is called to show page 1.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
      
        /// <summary>
        /// Runs on the UI thread as a toolbar click handler. All work happens inside one try block,
        /// so a parse, file or index error stops the load partway and is only reported in a message
        /// box. Any Global values written before the error keep their new contents.
        /// </summary>
        private void LogOpenFileToolStripButton3_Click(object sender, EventArgs e)
        {
            // i is the loop counter reused by every header and data read below. j ends up as the
            // number of consecutive numbered files found.
            Int64 i = 0;
            Int64 j = 0;
            Int64 ChannelNumber = 0;
            Int64 LocalActivedIndex = 0, LocalLineLength = 0;
            // LastLineLength counts data rows in the last file, and FirstFileLineLength counts
            // every line of file _0.
            Int64 LastLineLength = 0, FirstFileLineLength = 0;
            Int64 TotalNumber = 0,TotalPage = 0;
            String FileName = null, LastLine=null;
            // Holds each channel's name and function from the newer header layout. These are fresh
            // 140-entry arrays on every call, so any slot that is never written stays null. A
            // header that declares more than 140 channels makes the indexing throw, and the catch
            // block reports it.
            String[] TempPath = new String[140], TempFunction = new String[140];
           
            try
            {
                // Only a folder is chosen here, not a file. The name of the chosen folder is taken
                // as the log's base file name.
                FolderBrowserDialog fbDialog = new FolderBrowserDialog();
                fbDialog.ShowNewFolderButton = false;
                // Sets the default starting folder under PersonalFilePath[2]. It depends on demo
                // mode and on whether a vendor name is set.
                if (Global.DemoTest == true)
                    fbDialog.SelectedPath = Global.PersonalFilePath[2] + @"\DAQ-Demo\DAQ-Data Logger\";
                else
                {
                    if (Global.VendorName[2] == null)
                        fbDialog.SelectedPath = Global.PersonalFilePath[2] + @"\GWInstek\DAQ-Data Logger\";
                    else
                        fbDialog.SelectedPath = Global.PersonalFilePath[2] + @"\" + Global.VendorName[2] + @"\DAQ-Data Logger\";
                }
                // When the one-shot flag is set and a saved path exists, the dialog is skipped and
                // the text after the last backslash is dropped. For example, "C:\Logs\Run\x"
                // becomes "C:\Logs\Run". A saved path with no backslash gives LastIndexOf -1, so
                // Substring(0, -1) throws.
                if (Global.SaveFilePathSaveUserFlag[2] == true && Global.SaveFilePathSave[2] != null)
                {
                    fbDialog.SelectedPath = Global.SaveFilePathSave[2];
                    LocalActivedIndex = fbDialog.SelectedPath.LastIndexOf(@"\");
                    fbDialog.SelectedPath = fbDialog.SelectedPath.Substring(0, (int)(LocalActivedIndex));
                }
                else
                {
                    // Cancelling the dialog returns before any Global state has been changed.
                    if (fbDialog.ShowDialog() != DialogResult.OK)
                        return;
                }

                // Cleared so that the next click shows the folder dialog again.
                Global.SaveFilePathSaveUserFlag[2] = false;
                if (fbDialog.SelectedPath != null)
                {
                    Global.DataLogViewLoadFilePath[2] = fbDialog.SelectedPath.Replace('/', '\\'); // cut at backslashes below
                    LocalActivedIndex = Global.DataLogViewLoadFilePath[2].LastIndexOf(@"\");
                    LocalLineLength = Global.DataLogViewLoadFilePath[2].Length - LocalActivedIndex;
                    Global.DataLogViewLoadFileName[2] = Global.DataLogViewLoadFilePath[2].Substring((int)(LocalActivedIndex + 1), (int)(LocalLineLength - 1));
                    // A trailing backslash lets the file names below be built by plain
                    // concatenation.
                    Global.DataLogViewLoadFilePath[2] = Global.DataLogViewLoadFilePath[2] + @"\";
                    // Builds a short display path from "\Documents" onward. For example,
                    // "...\Documents\Log\Run1\" becomes "\My Documents\Log\Run1\". If "\Documents"
                    // is not in the path, the index is -1, so the whole path is kept and prefixed
                    // with "\My ".
                    LocalActivedIndex = Global.DataLogViewLoadFilePath[2].LastIndexOf(@"\Documents");
                    LocalLineLength = Global.DataLogViewLoadFilePath[2].Length - LocalActivedIndex;
                    Global.DataLogViewLoadFileShortPath[2] = Global.DataLogViewLoadFilePath[2].Substring((int)(LocalActivedIndex + 1), (int)(LocalLineLength - 1));
                    Global.DataLogViewLoadFileShortPath[2] = @"\My " + Global.DataLogViewLoadFileShortPath[2];
                    
                    // Probes base_0, base_1, ... with en-US number formatting and stops at the
                    // first number that does not exist. Files after a gap in the numbering are
                    // never seen.
                    while (true)
                    {
                        FileName = Global.DataLogViewLoadFilePath[2] + Global.DataLogViewLoadFileName[2] + "_" + j.ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[2];
                        if (!File.Exists(FileName)) { break; }
                        else
                        {
                            j++;
                        }
                    }
                    
                    // For example, if base_0 through base_2 exist, j is 3 here.
                    Global.DataLogViewTotalSubCount[2] = j;

                    // j is zero when not even base_0 exists, which leads to the "No Load File"
                    // branch at the end.
                    if (j > 0)//file exists
                    {
                        // Set to 6 so the version pass below reads exactly six header lines.
                        Global.DataLogHeaderLineLength[2] = 6;
                        // The last file (j - 1) supplies the header and the tail row count. With j
                        // = 3 this is base_2.
                        FileName = Global.DataLogViewLoadFilePath[2] + Global.DataLogViewLoadFileName[2] + "_" + (j-1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[2];
                        StreamReader TlReader2 = new StreamReader(FileName);
                        for (i = 0; i < Global.DataLogHeaderLineLength[2]; i++)
                        {

                            LastLine = TlReader2.ReadLine();
                            if (i == 2)
                            {
                                String[] line = LastLine.Split(new char[] { ',' });
                                if (line.Length == 4)
                                {
                                    String TempFirmware = null;
                                    TempFirmware = line[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(TempFirmware, new CultureInfo("en-US"));
                                }
                            }
                            else if (i == 4)
                            {
                                String[] line = LastLine.Split(new char[] { ',' });
                                if (line.Length == 4)
                                {
                                    String TempFirmware = null;
                                    TempFirmware = line[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(TempFirmware, new CultureInfo("en-US"));
                                }

                            }
                            
                        }
                        // The reader is closed here and the same file is reopened, so the next
                        // pass starts again from the top.
                        TlReader2.Close();

                        FileName = Global.DataLogViewLoadFilePath[2] + Global.DataLogViewLoadFileName[2] + "_" + (j-1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[2];

                        StreamReader TlReader = new StreamReader(FileName);
                       
                        if (Global.LoadFileSoftwareVersionD < 1.04)
                        {
                            for (i = 0; i < Global.DataLogHeaderLineLength[2]; i++)
                            {
                                LastLine = TlReader.ReadLine();
                                if (i == 1)
                                {
                                    String[] line = LastLine.Split(new char[] { ',' });
                                    // A line such as "a,b,N" gives N rows per file. Without a
                                    // third field, a single file defaults to 65000 rows, while
                                    // several files get 0, which is measured from base_0 further
                                    // down.
                                    if (line.Length == 3)
                                        Global.DataLogViewOnceFileMaxNumber[2] = Int64.Parse(line[2]);
                                    else
                                    {
                                        if (j == 1)
                                            Global.DataLogViewOnceFileMaxNumber[2] = 65000;
                                        else
                                            Global.DataLogViewOnceFileMaxNumber[2] = 0;
                                    }
                                }
                                else if (i == 2)
                                {//get channel counter
                                    String[] line = LastLine.Split(new char[] { ',' });
                                    // A line of the form "x,N" gives N channels. Any other shape
                                    // leaves the count at 0, so no plots are built.
                                    if (line.Length == 2)
                                        Global.DataLogViewTotalChannelCount[2] = Int64.Parse(line[1]);
                                    else
                                        Global.DataLogViewTotalChannelCount[2] = 0;

                                }
                                else if (i == 5)
                                {
                                    Global.DataLogViewChannelEnableListStringCount[2] = 0;
                                    Global.TrendChartChannelDisplayTotalCount[2] = 0;

                                    String[] line = LastLine.Split(new char[] { ',' });
                                    // Each channel takes two fields, starting at field 2. For 3
                                    // channels the line must have 8 fields, with names at fields
                                    // 2, 4 and 6. Any other count leaves the channel list empty.
                                    if (line.Length == (Global.DataLogViewTotalChannelCount[2] * 2 + 2))
                                    {
                                        for (ChannelNumber = 2; ChannelNumber < (Global.DataLogViewTotalChannelCount[2] * 2 + 2); ChannelNumber+=2)
                                        {
                                            // Only the first three characters of each name are
                                            // kept, and a name shorter than three characters
                                            // throws.
                                            Global.DataLogViewChannelEnableListString[2, Global.DataLogViewChannelEnableListStringCount[2]] = line[ChannelNumber].Substring(0, 3);
                                            Global.DataLogViewChannelEnableListStringCount[2]++;

                                            // The same channel is mirrored into the trend chart
                                            // display with a blank function. The post-increment on
                                            // the third assignment makes all three writes go to
                                            // one slot.
                                            Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                                            Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = line[ChannelNumber].Substring(0, 3);
                                            Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Function = " ";
                                        }

                                    }
                                }
                            }
                            // Older files keep a six-line header, so data rows start straight
                            // after it.
                            Global.DataLogHeaderLineLength[2] = 6;
                        }
                        else
                        {
                            for (i = 0; i < Global.DataLogHeaderLineLength[2]-1; i++)
                            {
                                LastLine = TlReader.ReadLine();
                                if (i == 1)
                                {
                                    String[] line = LastLine.Split(new char[] { ',' });
                                    if (line.Length == 3)
                                        Global.DataLogViewOnceFileMaxNumber[2] = Int64.Parse(line[2]);
                                    else
                                    {
                                        if (j == 1)
                                            Global.DataLogViewOnceFileMaxNumber[2] = 65000;
                                        else
                                            Global.DataLogViewOnceFileMaxNumber[2] = 0;
                                    }
                                }
                                else if (i == 3)
                                {//get channel counter
                                    String[] line = LastLine.Split(new char[] { ',' });
                                    if (line.Length == 2)
                                        Global.DataLogViewTotalChannelCount[2] = Int64.Parse(line[1]);
                                    else
                                        Global.DataLogViewTotalChannelCount[2] = 0;

                                }
                            }
                            // Reads channel count + 5 further lines and skips the first five of
                            // them. Each line after that describes one channel, with field 0 as
                            // its name and field 2 as its function. For 4 channels, 9 lines are
                            // read and TempPath[0..3] is filled. A "NULL" name is stored as empty
                            // and its function stays null.
                            for (i = 0; i < Global.DataLogViewTotalChannelCount[2]+5; i++)
                            {
                                LastLine = TlReader.ReadLine();
                                if (i >= 5)
                                {
                                    String[] line = LastLine.Split(new char[] { ',' });
                                    if (line[0].Equals("NULL"))
                                    {
                                        TempPath[i-5] = "";
                                    }
                                    else
                                    {
                                        TempPath[i-5] = line[0];
                                        TempFunction[i - 5] = line[2];
                                    }
                                }
                            
                            }
                            // Consumes one more header line, which completes the header length
                            // computed below.
                            LastLine = TlReader.ReadLine();
                            Global.DataLogViewChannelEnableListStringCount[2] = 0;
                            Global.TrendChartChannelDisplayTotalCount[2] = 0;
                            String[] line2 = LastLine.Split(new char[] { ',' });
                            if (TempPath.Length > 0 && TempFunction.Length > 0)
                            {
                                // Fills the channel list and trend display in header order, one
                                // entry per declared channel.
                                for (ChannelNumber = 0; ChannelNumber < Global.DataLogViewTotalChannelCount[2]; ChannelNumber++)
                                {
                                    Global.DataLogViewChannelEnableListString[2, Global.DataLogViewChannelEnableListStringCount[2]] = TempPath[ChannelNumber];
                                    Global.DataLogViewChannelEnableListStringCount[2]++;

                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = TempPath[ChannelNumber];
                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Function = TempFunction[ChannelNumber];
                                }
                            }
                            else if (line2.Length == (Global.DataLogViewTotalChannelCount[2] * 2 + 2))
                            {
                                for (ChannelNumber = 2; ChannelNumber < (Global.DataLogViewTotalChannelCount[2] * 2 + 2); ChannelNumber+=2)
                                {
                                    Global.DataLogViewChannelEnableListString[2, Global.DataLogViewChannelEnableListStringCount[2]] = line2[ChannelNumber].Substring(0, 3);
                                    Global.DataLogViewChannelEnableListStringCount[2]++;

                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Enable = true;
                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]].Channel = line2[ChannelNumber].Substring(0, 3);
                                    Global.TrendChartChannelDisplay[2, Global.TrendChartChannelDisplayTotalCount[2]++].Function = " ";
                                }

                            }
                            // The newer header spans 5 + (count + 5) + 1 = count + 11 lines. For
                            // example, 4 channels gives 15 lines before the data.
                            Global.DataLogHeaderLineLength[2] = 6 + Global.DataLogViewTotalChannelCount[2] + 5;
                        }

                        // Keeps the rows-per-file value exactly as read, before a 0 is replaced by
                        // the measurement below.
                        Global.FileExportFileMaxNumberSave[2] = Global.DataLogViewOnceFileMaxNumber[2];
                        // When the header gave no row count and there are several files, all lines
                        // of base_0 are counted. The header length is then subtracted, and the
                        // result is used as the row count of every full file. For example, 65011
                        // lines with an 11-line header gives 65000.
                        if (Global.DataLogViewOnceFileMaxNumber[2] == 0 && j>1)
                        {
                            FileName = Global.DataLogViewLoadFilePath[2] + Global.DataLogViewLoadFileName[2] + "_" + (0).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[2];

                            StreamReader TlReader3 = new StreamReader(FileName);
                          
                            FirstFileLineLength = 0;
                            for (i = 0; i < 4000000000; i++)
                            {
                                LastLine = TlReader3.ReadLine();
                                if (LastLine == null)
                                    break;
                                FirstFileLineLength++;

                            }
                            Global.DataLogViewOnceFileMaxNumber[2] = FirstFileLineLength - Global.DataLogHeaderLineLength[2];
                            
                        }

                        // Continues in the last file after its header and counts its data rows,
                        // stopping at end of file or at the rows-per-file limit.
                        for (i = 0; i < Global.DataLogViewOnceFileMaxNumber[2]; i++)
                        {
                            LastLine = TlReader.ReadLine();
                            if (LastLine == null)
                                break;
                            LastLineLength++;
                               
                        }
                        TlReader.Close();

                        // If the last file has no data rows, the whole load is reported as "No
                        // Load File", even when earlier files hold rows.
                        if (LastLineLength > 0)
                        {

                            // The three channel combo boxes are rebuilt from the channel list in
                            // the same order.
                            if (Global.DataLogViewChannelEnableListStringCount[2] > 0)
                            {
                                HistogramChannel3ComboBox.Items.Clear();
                                PriCursorChannel3ComboBox.Items.Clear();
                                SecCursorChannel3ComboBox.Items.Clear();

                                // This check is always true inside the outer test, so the "NONE"
                                // branch is never taken.
                                if (Global.DataLogViewChannelEnableListStringCount[2] > 0)
                                {
                                    for (i = 0; i < Global.DataLogViewChannelEnableListStringCount[2]; i++)
                                    {
                                        HistogramChannel3ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[2, i]);
                                        PriCursorChannel3ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[2, i]);
                                        SecCursorChannel3ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[2, i]);

                                    }
                                    // Saved cursor indices beyond the new item count fall back to
                                    // the first channel.
                                    if (Global.GraphPriXCursorChannelIndex[2] >= HistogramChannel3ComboBox.Items.Count)
                                    {
                                        Global.GraphPriXCursorChannelIndex[2] = 0;
                                    }
                                    if (Global.GraphSecXCursorChannelIndex[2] >= SecCursorChannel3ComboBox.Items.Count)
                                    {
                                        Global.GraphSecXCursorChannelIndex[2] = 0;
                                    }
                                    // The histogram and the primary cursor share the primary
                                    // cursor index, while the secondary cursor keeps its own.
                                    HistogramChannel3ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[2];
                                    PriCursorChannel3ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[2];
                                    SecCursorChannel3ComboBox.SelectedIndex = (int)Global.GraphSecXCursorChannelIndex[2];
                                }
                                else
                                {
                                    HistogramChannel3ComboBox.Items.Add("NONE");
                                    PriCursorChannel3ComboBox.Items.Add("NONE");
                                    SecCursorChannel3ComboBox.Items.Add("NONE");

                                    HistogramChannel3ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[2];
                                    PriCursorChannel3ComboBox.SelectedIndex = (int)Global.GraphPriXCursorChannelIndex[2];
                                    SecCursorChannel3ComboBox.SelectedIndex = (int)Global.GraphSecXCursorChannelIndex[2];
                                }

                            }

                            // One plot per channel, each holding up to 50000 points and drawn
                            // without steps.
                            waveformGraph3.Plots.Clear();
                            NationalInstruments.UI.WaveformPlot[] ChartPlotsRun = new NationalInstruments.UI.WaveformPlot[Global.DataLogViewTotalChannelCount[2]];
                            for (i = 0; i < Global.DataLogViewTotalChannelCount[2]; i++)
                            {
                                ChartPlotsRun[i] = new NationalInstruments.UI.WaveformPlot();
                                ChartPlotsRun[i].LineStep = NationalInstruments.UI.LineStep.None;
                                ChartPlotsRun[i].HistoryCapacity = 50000;
                                waveformGraph3.Plots.Add(ChartPlotsRun[i]);
                                
                            }
                            for (int index = 0; index < Global.DataLogViewTotalChannelCount[2]; index++)
                            {
                                // Colours are taken by channel position from row 2 of
                                // TrendChartLineColorArray.
                                waveformGraph3.Plots[index].LineColor = Global.TrendChartLineColorArray[2, index];
                            }

                            // Copies each plot's colour back into the trend display. Older files
                            // get empty labels, and newer files use the channel names from the
                            // header.
                            for (int index = 0; index < Global.TrendChartChannelDisplayTotalCount[2]; index++)
                            {
                                Global.TrendChartChannelDisplay[2, index].LineColor = waveformGraph3.Plots[index].LineColor;

                                if (Global.LoadFileSoftwareVersionD < 1.04)
                                    Global.TrendChartChannelDisplay[2, index].Label = "";
                                else
                                    Global.TrendChartChannelDisplay[2, index].Label = TempPath[index];


                            }

                            // Tells the trend chart info window to redraw with the new channel
                            // data.
                            Global.TrendChartInfoWindowRefreshFlag[2] = true;

                           
                            // Total rows are the full files times rows per file, plus the tail of
                            // the last file. For example, j = 3, 65000 rows per file and 1200 tail
                            // rows give 131200.
                            TotalNumber = Global.DataLogViewOnceFileMaxNumber[2] * (j - 1);
                            TotalNumber += LastLineLength;

                            // Rounds the page count up. With 10000 rows per page, 131200 rows give
                            // 13 pages plus 1 for the remainder, so 14. A page size of 0 throws
                            // here.
                            TotalPage = TotalNumber / Global.DataLogViewOncePageMaxNumber[2];
                            if ((TotalNumber % Global.DataLogViewOncePageMaxNumber[2]) != 0)
                                TotalPage++;
                            else if ((TotalNumber % Global.DataLogViewOncePageMaxNumber[2]) != 0)
                                TotalPage++;

                            Global.DataLogViewTotalNumber[2] = TotalNumber;
                            Global.DataLogViewTotalPage[2] = TotalPage;
                            Global.DataLogViewTotalPageSave[2] = TotalPage;

                            // The check below reads the Global totals after this call has run.
                            LogViewCaluTotalPage3();

                            // With data present, the view opens at page 1 and
                            // StartLogViewJob3(false) is started. Otherwise the page is set to 0.
                            if (Global.DataLogViewTotalNumber[2] != 0 && Global.DataLogViewTotalPage[2] > 0)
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

                            // Each label pair is kept in step, with the second label copying the
                            // first.
                            OpenFileNameLabel3.Text = Global.DataLogViewLoadFileName[2];
                            OpenFileName1Label3.Text = OpenFileNameLabel3.Text;

                            LogTotalCountLabel3.Text = Global.DataLogViewTotalNumber[2].ToString(new CultureInfo("en-US"));
                            LogTotalCount1Label3.Text = LogTotalCountLabel3.Text;
                            
                            LogTotalCHValueLabel3.Text = Global.DataLogViewTotalChannelCount[2].ToString(new CultureInfo("en-US"));
                            LogTotalCHValue1Label3.Text = LogTotalCHValueLabel3.Text;

                            
                            
                            // Resets the export channel-change flag, since the channel set was
                            // just replaced.
                            Global.FileExportChannelisChangeFlag[2] = false;
                            

                        }
                        else
                        {
                            OpenFileNameLabel3.Text = "No Load File";
                            OpenFileName1Label3.Text = OpenFileNameLabel3.Text;
                            // Invoke runs the clear handlers synchronously on the form's thread,
                            // each with argument 0.
                            this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3), new object[] { 0 });
                            this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3), new object[] { 0 });
                            
                        }
                    }
                    else
                    {
                        // With no base_0 file, the page counters are zeroed and the graphs are
                        // cleared before the not-found message.
                        OpenFileNameLabel3.Text = "No Load File";
                        OpenFileName1Label3.Text = OpenFileNameLabel3.Text;
                        Global.DataLogViewPage[2] = 0;
                        Global.DataLogViewTotalPage[2] = 0;
                        Global.DataLogViewTotalPageSave[2] = 0;

                        Global.DataLogViewTotalPageRefreshFlag[2] = true;
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData3), new object[] { 0 });
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData3), new object[] { 0 });


                        // Language 1 and language 2 show the message in two Chinese scripts, and
                        // any other value shows it in English.
                        switch (Global.Languare)
                        {
                            case 1:
                                System.Windows.Forms.MessageBox.Show("檔案不存在", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("档案不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            default :
                                System.Windows.Forms.MessageBox.Show("File Not Found", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                        }
                    }
                    
                }
            }
            catch (Exception err)
            {
                // Reports any exception from file access, parsing or indexing in the selected
                // language. State changed before the failure is not rolled back.
                switch (Global.Languare)
                {
                    case 1:
                        System.Windows.Forms.MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
            }
        }

    }
}
