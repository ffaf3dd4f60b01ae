/*
 * Lets the user open a set of numbered log files in the second log-view tab, which uses slot 1 of
 * the shared Global arrays. A folder is chosen, either through a dialog or from a remembered path,
 * and the folder's last segment becomes the base name. The files name_0, name_1 and so on are then
 * counted. The header of the last file gives a version, the number of records per file, the
 * channel count and the channel names. From it the handler rebuilds the channel combo boxes and
 * waveform plots, computes the total records and pages, and starts the first page through
 * StartLogViewJob2. Any exception is shown as a message box in the selected language.
 */
#region Using directives

using System;
using System.Configuration;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.IO;
using System.Net.Sockets;
using System.Globalization;

#endregion

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        /******************************************************************************************/
        #region "CH2-LogViewTabPage Function"
        private void LogOpenFileToolStripButton2_Click(object sender, EventArgs e)
        {
            long MyChannel = 0;
            long MyChannel1 = 0;
            // MyCount is reused as a string index and a loop counter. MyCount2 counts the numbered
            // files, MyCount6 counts data rows in the last file, MyCount5 counts lines of file _0,
            // MyCount3 holds total records and MyCount4 the page count.
            long MyCount = 0;
            long MyCount1 = 0;
            long MyCount2 = 0;
            long MyCount3 = 0;
            long MyCount4 = 0;
            long MyCount5 = 0;
            long MyCount6 = 0;
            string MyPathName;
            string MyTemp2;
            string[] MyTemp;
            string MyLine = null;
            // Both arrays have a fixed 140 slots. A header listing more channels than that throws
            // IndexOutOfRangeException, which the catch below reports.
            string[] MyChannelString = new string[140];
            string[] MyFunctionString = new string[140];

            try
            {
                // The dialog serves only as a folder picker with no new-folder button.
                // SelectedPath is preset so the browser opens at a default location.
                FolderBrowserDialog MyFolderBrowserDialog1 = new FolderBrowserDialog();
                MyFolderBrowserDialog1.ShowNewFolderButton = false;

                // Every default location sits under PersonalFilePath[1] and ends in a "DAQ-Data
                // Logger" folder. Only the middle folder changes, depending on demo mode and
                // whether a vendor name is set.
                if (Global.DemoTest)
                {
                    MyFolderBrowserDialog1.SelectedPath = Global.PersonalFilePath[1] + "\\DAQ-Demo\\DAQ-Data Logger\\";
                }
                else
                {
                    // With no vendor name set, a fixed folder name is used in its place.
                    if (Global.VendorName[1] == null)
                    {
                        MyFolderBrowserDialog1.SelectedPath = Global.PersonalFilePath[1] + "\\PelneTra\\DAQ-Data Logger\\";  //Create Default File
                    }
                    else
                    {
                        MyFolderBrowserDialog1.SelectedPath = Global.PersonalFilePath[1] + "\\" + Global.VendorName[1] + "\\DAQ-Data Logger\\";  //Create Default File
                    }
                }

                //########### Redirect to Last File Path ###########
                if (Global.SaveFilePathSaveUserFlag[1] && (Global.SaveFilePathSave[1] != null))
                {
                    // When the remembered-path flag is set, the dialog is skipped entirely. The
                    // remembered path's last segment is cut off, so "...\Logs\Test" becomes
                    // "...\Logs". A path with no backslash gives index -1, and Substring then
                    // throws.
                    MyFolderBrowserDialog1.SelectedPath = Global.SaveFilePathSave[1];
                    MyCount = MyFolderBrowserDialog1.SelectedPath.LastIndexOf("\\");
                    MyFolderBrowserDialog1.SelectedPath = MyFolderBrowserDialog1.SelectedPath.Substring(0, (int)MyCount);
                }
                else
                {
                    // Cancelling returns before any Global state is touched.
                    if (MyFolderBrowserDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Clearing the flag means the next click shows the dialog again unless other code
                // sets the flag first.
                Global.SaveFilePathSaveUserFlag[1] = false;


                if (MyFolderBrowserDialog1.SelectedPath != null)
                {
                    Global.DataLogViewLoadFilePath[1] = MyFolderBrowserDialog1.SelectedPath.Replace('/', '\\'); // cut at backslashes below
                    MyCount = Global.DataLogViewLoadFilePath[1].LastIndexOf("\\");
                    MyCount1 = Global.DataLogViewLoadFilePath[1].Length - MyCount;
                    Global.DataLogViewLoadFileName[1] = Global.DataLogViewLoadFilePath[1].Substring((int)(MyCount + 1), (int)(MyCount1 - 1)); //just File Name
                    Global.DataLogViewLoadFilePath[1] = Global.DataLogViewLoadFilePath[1] + "\\";

                    //########### Search My Documents File Path ###########
                    MyCount = Global.DataLogViewLoadFilePath[1].LastIndexOf("\\Documents");
                    MyCount1 = Global.DataLogViewLoadFilePath[1].Length - MyCount;
                    Global.DataLogViewLoadFileShortPath[1] = Global.DataLogViewLoadFilePath[1].Substring((int)(MyCount + 1), (int)(MyCount1 - 1));
                    Global.DataLogViewLoadFileShortPath[1] = "\\My " + Global.DataLogViewLoadFileShortPath[1];


                    //########### File Enable Search ###########
                    while (true)
                    {
                        // Probes name_0, name_1, ... until one is missing, formatting the number
                        // with en-US culture. If _0, _1 and _2 exist but _3 does not, MyCount2
                        // ends at 3. A gap stops the count, so files after it are ignored.
                        MyPathName = Global.DataLogViewLoadFilePath[1] + Global.DataLogViewLoadFileName[1] + "_" + MyCount2.ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[1];
                        if (!(File.Exists(MyPathName)))
                        {
                            break;
                        }
                        else
                        {
                            MyCount2++;
                        }
                    }
                    // Stores the number of consecutive files found, starting from _0.
                    Global.DataLogViewTotalSubCount[1] = MyCount2;

                    // Zero means name_0 does not exist, which leads to the "File Not Found" branch
                    // at the bottom.
                    if (MyCount2 > 0)
                    {
                        //########### Load Head ###########
                        Global.DataLogHeaderLineLength[1] = 6;
                        // The last file has index MyCount2-1. This first pass reads six lines only
                        // to find the format version.
                        MyPathName = Global.DataLogViewLoadFilePath[1] + Global.DataLogViewLoadFileName[1] + "_" + (MyCount2 - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[1];
                        StreamReader MyStreamReader = new StreamReader(MyPathName);

                        for (MyCount = 0; MyCount < Global.DataLogHeaderLineLength[1]; MyCount++)
                        {
                            MyLine = MyStreamReader.ReadLine();

                            if (MyCount == 2)
                            {
                                MyTemp = MyLine.Split(',');
                                if (MyTemp.Length == 4)
                                {
                                    MyTemp2 = null;
                                    MyTemp2 = MyTemp[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(MyTemp2, new CultureInfo("en-US"));
                                }
                            }
                            else if (MyCount == 4)
                            {
                                MyTemp = MyLine.Split(',');
                                if (MyTemp.Length == 4)  //v1.04
                                {
                                    MyTemp2 = null;
                                    MyTemp2 = MyTemp[1].Substring(1, 4);
                                    Global.LoadFileSoftwareVersionD = Convert.ToDouble(MyTemp2, new CultureInfo("en-US"));
                                }
                            }
                        }
                        // The first reader is closed, and a second reader reopens the same file
                        // from the start so the chosen layout can be parsed.
                        MyStreamReader.Close();


                        MyPathName = Global.DataLogViewLoadFilePath[1] + Global.DataLogViewLoadFileName[1] + "_" + (MyCount2 - 1).ToString(new CultureInfo("en-US")) + Global.SaveFileNameExtension[1];
                        StreamReader MyStreamReader2 = new StreamReader(MyPathName);

                        if (Global.LoadFileSoftwareVersionD < 1.04)
                        {
                            for (MyCount = 0; MyCount < Global.DataLogHeaderLineLength[1]; MyCount++)
                            {
                                MyLine = MyStreamReader2.ReadLine();

                                if (MyCount == 1)
                                {
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp.Length == 3)
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[1] = long.Parse(MyTemp[2]);
                                    }
                                    else
                                    {
                                        if (MyCount2 == 1)
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[1] = 65000; //Non-Writting
                                        }
                                        else
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[1] = 0; //Unknown Amount per file
                                        }
                                    }
                                }
                                else if (MyCount == 2)
                                {
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp.Length == 2)
                                    {
                                        Global.DataLogViewTotalChannelCount[1] = long.Parse(MyTemp[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[1] = 0;
                                    }
                                }
                                else if (MyCount == 5)
                                {
                                    Global.DataLogViewChannelEnableListStringCount[1] = 0;
                                    Global.TrendChartChannelDisplayTotalCount[1] = 0;
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp.Length == Global.DataLogViewTotalChannelCount[1] * 2 + 2)
                                    {
                                        for (MyCount1 = 2; MyCount1 < Global.DataLogViewTotalChannelCount[1] * 2 + 2; MyCount1 += 2)
                                        {
                                            Global.DataLogViewChannelEnableListString[1, Global.DataLogViewChannelEnableListStringCount[1]] = MyTemp[MyCount1].Substring(0, 3);
                                            Global.DataLogViewChannelEnableListStringCount[1]++;

                                            // Each channel becomes an enabled trend-chart entry.
                                            // Function is blank because this layout carries no
                                            // function field.
                                            Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                                            Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = MyTemp[MyCount1].Substring(0, 3);
                                            Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = " ";

                                            Global.TrendChartChannelDisplayTotalCount[1]++;
                                        }
                                    }
                                }
                            }
                            // The header length stays 6 for the old layout. It is later subtracted
                            // from the line count of file _0.
                            Global.DataLogHeaderLineLength[1] = 6;
                        }
                        else
                        {
                            for (MyCount = 0; MyCount < Global.DataLogHeaderLineLength[1] - 1; MyCount++)
                            {
                                MyLine = MyStreamReader2.ReadLine();

                                if (MyCount == 1)
                                {
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp.Length == 3)
                                    {
                                        Global.DataLogViewOnceFileMaxNumber[1] = long.Parse(MyTemp[2]);
                                    }
                                    else
                                    {
                                        if (MyCount2 == 1)
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[1] = 65000; //Non-Writting
                                        }
                                        else
                                        {
                                            Global.DataLogViewOnceFileMaxNumber[1] = 0; //Unknown Amount per file
                                        }
                                    }
                                }
                                else if (MyCount == 3)
                                {
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp.Length == 2)
                                    {
                                        Global.DataLogViewTotalChannelCount[1] = long.Parse(MyTemp[1]);
                                    }
                                    else
                                    {
                                        Global.DataLogViewTotalChannelCount[1] = 0;
                                    }
                                }
                            }

                            // Reads count+5 more lines, skipping the first five; each following
                            // line describes one channel. With 2 channels, seven lines are read,
                            // and rows 5 and 6 fill array slots 0 and 1. A row starting "NULL"
                            // gives an empty channel name and leaves its function null. A row with
                            // fewer than three fields throws.
                            for (MyCount = 0; MyCount < Global.DataLogViewTotalChannelCount[1] + 5; MyCount++)
                            {
                                MyLine = MyStreamReader2.ReadLine();

                                if (MyCount >= 5)
                                {
                                    MyTemp = MyLine.Split(',');
                                    if (MyTemp[0].Equals("NULL"))
                                    {
                                        MyChannelString[MyCount - 5] = "";
                                    }
                                    else
                                    {
                                        MyChannelString[MyCount - 5] = MyTemp[0];
                                        MyFunctionString[MyCount - 5] = MyTemp[2];
                                    }
                                }
                            }
                            // One more line is read to finish the header, keeping the reader
                            // positioned at the first data row.
                            MyLine = MyStreamReader2.ReadLine();

                            Global.DataLogViewChannelEnableListStringCount[1] = 0;
                            Global.TrendChartChannelDisplayTotalCount[1] = 0;
                            MyTemp = MyLine.Split(',');
                            // The channel list and trend-chart entries are built from the
                            // per-channel rows, including their function strings.
                            if ((MyChannelString.Length > 0) && (MyFunctionString.Length > 0))
                            {
                                for (MyCount1 = 0; MyCount1 < Global.DataLogViewTotalChannelCount[1]; MyCount1++)
                                {
                                    Global.DataLogViewChannelEnableListString[1, Global.DataLogViewChannelEnableListStringCount[1]] = MyChannelString[MyCount1];
                                    Global.DataLogViewChannelEnableListStringCount[1]++;
                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = MyChannelString[MyCount1];
                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = MyFunctionString[MyCount1];

                                    Global.TrendChartChannelDisplayTotalCount[1]++;
                                }
                            }
                            else if (MyTemp.Length == Global.DataLogViewTotalChannelCount[1] * 2 + 2)
                            {
                                for (MyCount1 = 2; MyCount1 < Global.DataLogViewTotalChannelCount[1] * 2 + 2; MyCount1 += 2)
                                {
                                    Global.DataLogViewChannelEnableListString[1, Global.DataLogViewChannelEnableListStringCount[1]] = MyTemp[MyCount1].Substring(0, 3);
                                    Global.DataLogViewChannelEnableListStringCount[1]++;

                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Enable = true;
                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Channel = MyTemp[MyCount1].Substring(0, 3);
                                    Global.TrendChartChannelDisplay[1, Global.TrendChartChannelDisplayTotalCount[1]].Function = " ";

                                    Global.TrendChartChannelDisplayTotalCount[1]++;
                                }
                            }

                            // This matches the lines consumed: 5 + (count+5) + 1 = count+11. With
                            // 4 channels the header is 15 lines, and the reader now sits at the
                            // first data row.
                            Global.DataLogHeaderLineLength[1] = 6 + Global.DataLogViewTotalChannelCount[1] + 5;
                        }

                        //########### Backup Load File Max Amount Setting ###########
                        Global.FileExportFileMaxNumberSave[1] = Global.DataLogViewOnceFileMaxNumber[1];

                        // An unknown capacity with several files is derived from file _0. All of
                        // its lines are counted and the header length is subtracted, so 1015 lines
                        // with a 15-line header gives 1000. This assumes _0 is full and shares the
                        // last file's header length.
                        if ((Global.DataLogViewOnceFileMaxNumber[1] == 0) && (MyCount2 > 1))
                        {
                            MyPathName = Global.DataLogViewLoadFilePath[1] + Global.DataLogViewLoadFileName[1] + "_0" + Global.SaveFileNameExtension[1];
                            // This is a separate reader on file _0; MyStreamReader2 stays open,
                            // still positioned in the last file.
                            StreamReader myStreamReader2 = new StreamReader(MyPathName);

                            MyCount5 = 0;
                            for (MyCount = 0; MyCount < 4000000000; MyCount++)
                            {
                                MyLine = myStreamReader2.ReadLine();
                                if (MyLine == null)
                                {
                                    break;
                                }
                                MyCount5++;
                            }
                            myStreamReader2.Close();
                            // The header length used here is the one computed from the last file's
                            // layout above.
                            Global.DataLogViewOnceFileMaxNumber[1] = MyCount5 - Global.DataLogHeaderLineLength[1];
                        }


                        //########### Last File Points ###########
                        for (MyCount = 0; MyCount < Global.DataLogViewOnceFileMaxNumber[1]; MyCount++)
                        {
                            // Counts the last file's data rows, stopping at the capacity or at end
                            // of file. If this gives zero rows, the graph is cleared instead of
                            // loaded.
                            MyLine = MyStreamReader2.ReadLine();
                            if (MyLine == null)
                            {
                                break;
                            }
                            MyCount6++;
                        }
                        // The reader is closed only after the data rows are counted, since the
                        // count depends on the header position it reached.
                        MyStreamReader2.Close();

                        // A last file with a header but no data rows shows "No Load File" and
                        // clears the graph, without an error box.
                        if (MyCount6 > 0)
                        {
                            //########### Write ComBox Item ###########
                            if (Global.DataLogViewChannelEnableListStringCount[1] > 0)
                            {
                                // All three channel combo boxes are rebuilt from the same channel
                                // list, so their indexes line up.
                                this.HistogramChannel2ComboBox.Items.Clear();
                                this.PriCursorChannel2ComboBox.Items.Clear();
                                this.SecCursorChannel2ComboBox.Items.Clear();

                                if (Global.DataLogViewChannelEnableListStringCount[1] > 0)
                                {
                                    for (MyCount = 0; MyCount < Global.DataLogViewChannelEnableListStringCount[1]; MyCount++)
                                    {
                                        this.HistogramChannel2ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[1, MyCount]);
                                        this.PriCursorChannel2ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[1, MyCount]);
                                        this.SecCursorChannel2ComboBox.Items.Add(Global.DataLogViewChannelEnableListString[1, MyCount]);
                                    }

                                    // Saved cursor indices beyond the new item count fall back to
                                    // the first channel.
                                    if (Global.GraphPriXCursorChannelIndex[1] >= this.HistogramChannel2ComboBox.Items.Count)
                                    {
                                        Global.GraphPriXCursorChannelIndex[1] = 0;
                                    }
                                    if (Global.GraphSecXCursorChannelIndex[1] >= this.SecCursorChannel2ComboBox.Items.Count)
                                    {
                                        Global.GraphSecXCursorChannelIndex[1] = 0;
                                    }
                                    // The histogram box shares the primary cursor index, while the
                                    // secondary cursor keeps its own index.
                                    this.HistogramChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                                    this.PriCursorChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                                    this.SecCursorChannel2ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[1];
                                }
                                else
                                {
                                    this.HistogramChannel2ComboBox.Items.Add("NONE");
                                    this.PriCursorChannel2ComboBox.Items.Add("NONE");
                                    this.SecCursorChannel2ComboBox.Items.Add("NONE");

                                    this.HistogramChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                                    this.PriCursorChannel2ComboBox.SelectedIndex = Global.GraphPriXCursorChannelIndex[1];
                                    this.SecCursorChannel2ComboBox.SelectedIndex = Global.GraphSecXCursorChannelIndex[1];
                                }
                            }

                            //########### Write Plot Channel ###########
                            this.waveformGraph2.Plots.Clear();

                            // One linear plot is created per channel in the header count, each
                            // holding up to 50000 history points.
                            WaveformPlot[] myWaveformPlot = new WaveformPlot[Global.DataLogViewTotalChannelCount[1]];
                            for (MyCount = 0; MyCount < Global.DataLogViewTotalChannelCount[1]; MyCount++)
                            {
                                myWaveformPlot[MyCount] = new WaveformPlot();
                                myWaveformPlot[MyCount].LineStep = LineStep.Linear;

                                myWaveformPlot[MyCount].HistoryCapacity = 50000;

                                this.waveformGraph2.Plots.Add(myWaveformPlot[MyCount]);
                            }

                            for (MyCount = 0; MyCount < Global.DataLogViewTotalChannelCount[1]; MyCount++)
                            {
                                // Line colours come from row 1 of the shared colour table, indexed
                                // by plot position.
                                this.waveformGraph2.Plots[(int)MyCount].LineColor = Global.TrendChartLineColorArray[1, MyCount];
                            }

                            // Each trend-chart entry copies the colour of the plot at the same
                            // position. Old-layout files get empty labels; newer files use the
                            // channel names read from the per-channel rows.
                            for (MyCount = 0; MyCount < Global.TrendChartChannelDisplayTotalCount[1]; MyCount++)
                            {
                                Global.TrendChartChannelDisplay[1, MyCount].LineColor = this.waveformGraph2.Plots[(int)MyCount].LineColor;
                                if (Global.LoadFileSoftwareVersionD < 1.04)
                                {
                                    Global.TrendChartChannelDisplay[1, MyCount].Label = "";
                                }
                                else
                                {
                                    Global.TrendChartChannelDisplay[1, MyCount].Label = MyChannelString[MyCount];
                                }
                            }
                            // Raising this flag asks the trend-chart info window to redraw with
                            // the new entries.
                            Global.TrendChartInfoWindowRefreshFlag[1] = true;

                            // Total records = capacity × (files − 1) + rows in the last file, and
                            // pages use ceiling division. With capacity 1000, three files and 250
                            // rows, the total is 2250. With 500 records per page, that is 4 full
                            // pages plus a remainder, giving 5. A page size of 0 throws
                            // DivideByZeroException, caught below.
                            MyCount3 = Global.DataLogViewOnceFileMaxNumber[1] * (MyCount2 - 1);
                            MyCount3 += MyCount6;
                            MyCount4 = MyCount3 / Global.DataLogViewOncePageMaxNumber[1];
                            if (MyCount3 % Global.DataLogViewOncePageMaxNumber[1] != 0)
                            {
                                MyCount4++;
                            }
                            Global.DataLogViewTotalNumber[1] = MyCount3;
                            Global.DataLogViewTotalPage[1] = MyCount4;

                            // The page count is saved before LogViewCaluTotalPage2 runs, so the
                            // saved copy keeps the value computed here.
                            Global.DataLogViewTotalPageSave[1] = Global.DataLogViewTotalPage[1];
                            LogViewCaluTotalPage2();


                            //########### Show First Page Data ###########
                            if ((Global.DataLogViewTotalNumber[1] != 0) && (Global.DataLogViewTotalPage[1] > 0))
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

                            // Each label has a twin that mirrors its text: file name, total record
                            // count and channel count.
                            this.OpenFileNameLabel2.Text = Global.DataLogViewLoadFileName[1];
                            this.OpenFileName1Label2.Text = this.OpenFileNameLabel2.Text;
                            this.LogTotalCountLabel2.Text = Global.DataLogViewTotalNumber[1].ToString(new CultureInfo("en-US"));
                            this.LogTotalCount1Label2.Text = this.LogTotalCountLabel2.Text;
                            this.LogTotalCHValueLabel2.Text = Global.DataLogViewTotalChannelCount[1].ToString(new CultureInfo("en-US"));
                            this.LogTotalCHValue1Label2.Text = this.LogTotalCHValueLabel2.Text;

                            // The export channel-change flag is cleared only after a file has
                            // loaded.
                            Global.FileExportChannelisChangeFlag[1] = false;
                        }
                        else
                        {
                            //########### Clear Graph ###########
                            this.OpenFileNameLabel2.Text = "No Load File";
                            this.OpenFileName1Label2.Text = this.OpenFileNameLabel2.Text;

                            // Both clear routines are run through Invoke with the argument 0.
                            this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2), 0);
                            this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2), 0);
                        }
                    }
                    else
                    {
                        //########### Clear Graph ###########
                        this.OpenFileNameLabel2.Text = "No Load File";
                        this.OpenFileName1Label2.Text = this.OpenFileNameLabel2.Text;
                        // All page counters are reset so no stale page from an earlier file stays
                        // shown.
                        Global.DataLogViewPage[1] = 0;
                        Global.DataLogViewTotalPage[1] = 0;
                        Global.DataLogViewTotalPageSave[1] = 0;
                        Global.DataLogViewTotalPageRefreshFlag[1] = true;
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2), 0);

                        // The message language follows Global.Languare, with English for any value
                        // other than the two Chinese settings.
                        switch (Global.Languare)
                        {
                            case (int)Global.LanguareNumber.TraditionalChinese:
                                MessageBox.Show("檔案不存在", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            case (int)Global.LanguareNumber.SimpleChinese:
                                MessageBox.Show("档案不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            default:
                                MessageBox.Show("File Not Found", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from file access, parsing or indexing lands here, and only its
                // message is shown. Global values assigned before the failure keep their new
                // values, and readers opened before it are not closed here.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareNumber.TraditionalChinese:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareNumber.SimpleChinese:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }
        #endregion
    }
}
