/*
 * Shows a modal WinForms dialog that collects export settings for one of four instrument slots and
 * stores them in shared Global arrays; it does not write the export file itself. On Load it takes
 * the slot from Global.ScanMeasureMoreInstrumentIndex and reads the header of that slot's "_0.csv"
 * log for per-channel function text. It then resets the slot's export options, localizes the
 * controls and fills a channel grid from the trend chart's channel list. The checkbox, radio
 * button and grid handlers copy each user change straight into the slot's Global entries, and the
 * two field checkboxes keep at least one of them checked. OkButton stores the file name and raises
 * the slot's start flag only when both the path and name boxes hold text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace DAQ_Data_Logger
{
    /// <summary>
    /// Every handler branches on the index field, set in Load, and touches only column [index] of
    /// each Global array. Values 0 to 3 have cases; for any other value no case runs, so the dialog
    /// shows an empty grid and changes no Global state.
    /// </summary>
    public class FileExportHandler : Form
    {

        /// <summary>
        /// Builds the schema of the channel grid: a bool "EN" column followed by two string
        /// columns. Load sets widths and read-only flags by position 0, 1, 2, and the click handler
        /// looks up the checkbox by the name "EN", so the order and that name must stay as they
        /// are.
        /// </summary>
        public static DataTable GetFileExportChannelTable()
        {
            // Uses collection initializer syntax on the Columns collection, so each pair calls
            // Columns.Add(name, type) in order.
            return new DataTable { Columns = { { "EN", typeof(bool) }, { "Channel", typeof(string) }, { "Function", typeof(string) } } };
        }


        /// <summary>
        /// This starting table is replaced in Load by a fresh one from GetFileExportChannelTable,
        /// so the grid only ever binds to the three-column schema.
        /// </summary>
        DataTable FileExportChannelTable = new DataTable();
        /// <summary>
        /// Sits between the table and dataGridView1; the grid binds to this source, which binds to
        /// the table.
        /// </summary>
        BindingSource FileExportChannelTableSource = new BindingSource();
        /// <summary>
        /// Slot number copied from Global.ScanMeasureMoreInstrumentIndex when the form loads. It
        /// stays 0 until Load runs, which is why InitializeComponent attaches the CheckedChanged
        /// handlers only after setting the checkboxes' initial state.
        /// </summary>
        int index;


        //===================================================================================================
        //
        //  Main Program
        //
        //===================================================================================================
        //===================================================================================================
        public FileExportHandler()
        {
            InitializeComponent();
        }
        //===================================================================================================


        //===================================================================================================
        private void FileExportHandler_Load(object sender, EventArgs e)
        {
            // Opened twice on the same file: once to scan the header and once to read the channel
            // lines.
            StreamReader StreamReader;
            string ReadLine, FilePath;
            string[] aStrArray;
            // Holds the third comma field of each channel line from the file; entry i pairs with
            // grid row i and is read only when both header markers were found.
            string[] aStrArray1 = new string[140];
            // Both counters keep the value -1 when their marker is not found in the first 10
            // lines, and the second pass and file-based function text are used only when neither
            // is -1.
            int TotalCounts = -1;
            int ChannelCounts = -1;


            //----------------------------------------
            // Initial Setting

            index = Global.ScanMeasureMoreInstrumentIndex;

            // The four cases run identical steps and differ only in the slot subscript.
            switch (index)
            {
                // Slot 0; cases 1 to 3 repeat these steps for their own slot.
                case 0:
                    // Proposes a default name built from a per-slot counter, e.g. a counter of 3
                    // gives "DataLog3". The user may edit it before pressing OK.
                    FileNameTextBox.Text = "DataLog" + Global.FileExportSaveFileNameCount[0].ToString();
                    // A DataLogViewPage of 0 builds the path from SaveFilePath and
                    // FileExportLoadFileNameSave; any other value uses DataLogViewLoadFilePath and
                    // DataLogViewLoadFileName. Either way "_0.csv" is appended, so folder F and
                    // name N give F + N + "_0.csv".
                    if (Global.DataLogViewPage[0] == 0)
                    {
                        FilePath = Global.SaveFilePath[0] + Global.FileExportLoadFileNameSave[0] + "_0.csv";
                    }
                    else
                    {
                        FilePath = Global.DataLogViewLoadFilePath[0] + Global.DataLogViewLoadFileName[0] + "_0.csv";
                    }

                    //---------------------------------
                    StreamReader = new StreamReader(FilePath, false);

                    if (StreamReader != null)
                    {
                        // First pass: reads exactly 10 lines and looks only at the first comma
                        // field. "Total Channels" gives the channel count from field 1, and
                        // "Channel" records the line number of the column header. If a marker
                        // appears more than once, the last one wins.
                        for (int i = 0; i < 10; i++)
                        {
                            ReadLine = StreamReader.ReadLine();

                            aStrArray = ReadLine.Split(',');

                            if (aStrArray[0] == "Total Channels")
                            {
                                // int.Parse throws FormatException if the second field is not an
                                // integer.
                                TotalCounts = int.Parse(aStrArray[1]);
                            }
                            else if (aStrArray[0] == "Channel")
                            {
                                ChannelCounts = i;
                            }
                        }

                        // The reader is closed here so the second pass can reopen the file and
                        // start again from its first line.
                        StreamReader.Close();


                        if ((TotalCounts != -1) && (ChannelCounts != -1))
                        {
                            StreamReader = new StreamReader(FilePath, false);

                            for (int i = 0; i <= ChannelCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();
                            }

                            // Reads TotalCounts lines that follow the header in order. From each
                            // line it keeps field 2, the function text shown in the grid's third
                            // column.
                            for (int i = 0; i < TotalCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();

                                aStrArray = ReadLine.Split(',');

                                aStrArray1[i] = aStrArray[2];
                            }

                            StreamReader.Close();
                        }
                    }
                    //---------------------------------

                    FilePathTextBox.Text = Global.FileExportSaveFilePath[0];
                    // Each open resets the slot's options: xlsx format, both field flags on and an
                    // empty saved name. FileExportSaveFileName is filled again only by
                    // OkButton_Click.
                    Global.FileExportExeclFormat[0] = 1;                // xlsx
                    // Setting Checked may raise XlsxFormatRadioButton_CheckedChanged, which writes
                    // 1 into the same slot again. This is safe only because index was assigned at
                    // the start of Load.
                    XlsxFormatRadioButton.Checked = true;
                    Global.FileExportMeasurValueFlag[0] = true;
                    Global.FileExportAlarmStatusFlag[0] = true;
                    Global.FileExportSaveFileName[0] = "";


                    // Chooses the row count source with the same DataLogViewPage test used for the
                    // file path. When that count exceeds 65000 the xls option is disabled, leaving
                    // xlsx as the only choice.
                    if (Global.DataLogViewPage[0] == 0)
                    {
                        if (Global.FileExportFileMaxNumberSave[0] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }
                    else
                    {
                        if (Global.DataLogViewOnceFileMaxNumber[0] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }

                    break;


                // Slot 1: same steps as slot 0.
                case 1:
                    FileNameTextBox.Text = "DataLog" + Global.FileExportSaveFileNameCount[1].ToString();
                    if (Global.DataLogViewPage[1] == 0)
                    {
                        FilePath = Global.SaveFilePath[1] + Global.FileExportLoadFileNameSave[1] + "_0.csv";
                    }
                    else
                    {
                        FilePath = Global.DataLogViewLoadFilePath[1] + Global.DataLogViewLoadFileName[1] + "_0.csv";
                    }

                    //---------------------------------
                    StreamReader = new StreamReader(FilePath, false);

                    if (StreamReader != null)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            ReadLine = StreamReader.ReadLine();

                            aStrArray = ReadLine.Split(',');

                            if (aStrArray[0] == "Total Channels")
                            {
                                TotalCounts = int.Parse(aStrArray[1]);
                            }
                            else if (aStrArray[0] == "Channel")
                            {
                                ChannelCounts = i;
                            }
                        }

                        StreamReader.Close();


                        if ((TotalCounts != -1) && (ChannelCounts != -1))
                        {
                            StreamReader = new StreamReader(FilePath, false);

                            for (int i = 0; i <= ChannelCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();
                            }

                            for (int i = 0; i < TotalCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();

                                aStrArray = ReadLine.Split(',');

                                aStrArray1[i] = aStrArray[2];
                            }

                            StreamReader.Close();
                        }
                    }
                    //---------------------------------

                    FilePathTextBox.Text = Global.FileExportSaveFilePath[1];
                    Global.FileExportExeclFormat[1] = 1;                // xlsx
                    XlsxFormatRadioButton.Checked = true;
                    Global.FileExportMeasurValueFlag[1] = true;
                    Global.FileExportAlarmStatusFlag[1] = true;
                    Global.FileExportSaveFileName[1] = "";


                    if (Global.DataLogViewPage[1] == 0)
                    {
                        if (Global.FileExportFileMaxNumberSave[1] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }
                    else
                    {
                        if (Global.DataLogViewOnceFileMaxNumber[1] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }

                    break;


                // Slot 2: same steps as slot 0.
                case 2:
                    FileNameTextBox.Text = "DataLog" + Global.FileExportSaveFileNameCount[2].ToString();
                    if (Global.DataLogViewPage[2] == 0)
                    {
                        FilePath = Global.SaveFilePath[2] + Global.FileExportLoadFileNameSave[2] + "_0.csv";
                    }
                    else
                    {
                        FilePath = Global.DataLogViewLoadFilePath[2] + Global.DataLogViewLoadFileName[2] + "_0.csv";
                    }

                    //---------------------------------
                    StreamReader = new StreamReader(FilePath, false);

                    if (StreamReader != null)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            ReadLine = StreamReader.ReadLine();

                            aStrArray = ReadLine.Split(',');

                            if (aStrArray[0] == "Total Channels")
                            {
                                TotalCounts = int.Parse(aStrArray[1]);
                            }
                            else if (aStrArray[0] == "Channel")
                            {
                                ChannelCounts = i;
                            }
                        }

                        StreamReader.Close();


                        if ((TotalCounts != -1) && (ChannelCounts != -1))
                        {
                            StreamReader = new StreamReader(FilePath, false);

                            for (int i = 0; i <= ChannelCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();
                            }

                            for (int i = 0; i < TotalCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();

                                aStrArray = ReadLine.Split(',');

                                aStrArray1[i] = aStrArray[2];
                            }

                            StreamReader.Close();
                        }
                    }
                    //---------------------------------

                    FilePathTextBox.Text = Global.FileExportSaveFilePath[2];
                    Global.FileExportExeclFormat[2] = 1;                // xlsx
                    XlsxFormatRadioButton.Checked = true;
                    Global.FileExportMeasurValueFlag[2] = true;
                    Global.FileExportAlarmStatusFlag[2] = true;
                    Global.FileExportSaveFileName[2] = "";

                    if (Global.DataLogViewPage[2] == 0)
                    {
                        if (Global.FileExportFileMaxNumberSave[2] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }
                    else
                    {
                        if (Global.DataLogViewOnceFileMaxNumber[2] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }

                    break;


                // Slot 3: same steps as slot 0.
                case 3:
                    FileNameTextBox.Text = "DataLog" + Global.FileExportSaveFileNameCount[3].ToString();
                    if (Global.DataLogViewPage[3] == 0)
                    {
                        FilePath = Global.SaveFilePath[3] + Global.FileExportLoadFileNameSave[3] + "_0.csv";
                    }
                    else
                    {
                        FilePath = Global.DataLogViewLoadFilePath[3] + Global.DataLogViewLoadFileName[3] + "_0.csv";
                    }

                    //---------------------------------
                    StreamReader = new StreamReader(FilePath, false);

                    if (StreamReader != null)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            ReadLine = StreamReader.ReadLine();

                            aStrArray = ReadLine.Split(',');

                            if (aStrArray[0] == "Total Channels")
                            {
                                TotalCounts = int.Parse(aStrArray[1]);
                            }
                            else if (aStrArray[0] == "Channel")
                            {
                                ChannelCounts = i;
                            }
                        }

                        StreamReader.Close();


                        if ((TotalCounts != -1) && (ChannelCounts != -1))
                        {
                            StreamReader = new StreamReader(FilePath, false);

                            for (int i = 0; i <= ChannelCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();
                            }

                            for (int i = 0; i < TotalCounts; i++)
                            {
                                ReadLine = StreamReader.ReadLine();

                                aStrArray = ReadLine.Split(',');

                                aStrArray1[i] = aStrArray[2];
                            }

                            StreamReader.Close();
                        }
                    }
                    //---------------------------------

                    FilePathTextBox.Text = Global.FileExportSaveFilePath[3];
                    Global.FileExportExeclFormat[3] = 1;                // xlsx
                    XlsxFormatRadioButton.Checked = true;
                    Global.FileExportMeasurValueFlag[3] = true;
                    Global.FileExportAlarmStatusFlag[3] = true;
                    Global.FileExportSaveFileName[3] = "";

                    if (Global.DataLogViewPage[3] == 0)
                    {
                        if (Global.FileExportFileMaxNumberSave[3] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }
                    else
                    {
                        if (Global.DataLogViewOnceFileMaxNumber[3] > 65000)
                        {
                            XlsFormatRadioButton.Enabled = false;
                        }
                    }

                    break;
            }
            //----------------------------------------


            MinimizeBox = false;
            // The designer already clears both boxes; they are set again here along with the other
            // runtime settings.
            MaximizeBox = false;


            //----------------------------------------
            // Font Size
            FilePathTextBox.Font = Global.myFontArial_9_75;
            // These four controls keep Arial in every language because they show paths, names and
            // format labels rather than translated text.
            FileNameTextBox.Font = Global.myFontArial_9_75;
            XlsFormatRadioButton.Font = Global.myFontArial_9_75;
            XlsxFormatRadioButton.Font = Global.myFontArial_9_75;


            // A Languare value of 1 selects the CHT font and texts, 2 selects CHS, and any other
            // value falls to English. The English branch also replaces the designer title "Export
            // to Execl" with "Export".
            switch (Global.Languare)
            {
                case 1:     // CHT

                    Font = Global.myFontCHT_9_75;
                    SaveFileGroupBox.Font = Global.myFontCHT_9_75;
                    FilePathLabel.Font = Global.myFontCHT_9_75;
                    FileNameLabel.Font = Global.myFontCHT_9_75;
                    MeasureValueCheckBox.Font = Global.myFontCHT_9_75;
                    AlarmStatusCheckBox.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox2.Font = Global.myFontCHT_9_75;
                    groupBox3.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    // Form title and captions for the CHT branch; each control is given both its
                    // font and its text here.
                    this.Text = "匯出";
                    SaveFileGroupBox.Text = "匯出檔案";
                    FilePathLabel.Text = "檔案路徑 :";
                    FileNameLabel.Text = "檔案名稱 :";
                    MeasureValueCheckBox.Text = "量測數值";
                    AlarmStatusCheckBox.Text = "警報狀態";
                    groupBox1.Text = "欄位選擇";
                    groupBox2.Text = "通道選擇";
                    groupBox3.Text = "存檔格式";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";

                    break;


                case 2:     // CHS

                    Font = Global.myFontCHS_9_75;
                    SaveFileGroupBox.Font = Global.myFontCHS_9_75;
                    FilePathLabel.Font = Global.myFontCHS_9_75;
                    FileNameLabel.Font = Global.myFontCHS_9_75;
                    MeasureValueCheckBox.Font = Global.myFontCHS_9_75;
                    AlarmStatusCheckBox.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox2.Font = Global.myFontCHS_9_75;
                    groupBox3.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    // Captions for the CHS branch, set on the same controls in the same order as
                    // the CHT branch.
                    this.Text = "汇出";
                    SaveFileGroupBox.Text = "汇出档案";
                    FilePathLabel.Text = "档案路径 :";
                    FileNameLabel.Text = "文件名 :";
                    MeasureValueCheckBox.Text = "量测数值";
                    AlarmStatusCheckBox.Text = "警报状态";
                    groupBox1.Text = "字段选择";
                    groupBox2.Text = "通道选择";
                    groupBox3.Text = "存档格式";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";

                    break;


                default:    // ENG

                    Font = Global.myFontArial_9_75;
                    SaveFileGroupBox.Font = Global.myFontArial_9_75;
                    FilePathLabel.Font = Global.myFontArial_9_75;
                    FileNameLabel.Font = Global.myFontArial_9_75;
                    MeasureValueCheckBox.Font = Global.myFontArial_9_75;
                    AlarmStatusCheckBox.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox2.Font = Global.myFontArial_9_75;
                    groupBox3.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    // English captions. The designer sets most of the same defaults, but groupBox3
                    // starts as "Format" and becomes "Save Format" only here.
                    this.Text = "Export";
                    SaveFileGroupBox.Text = "Export File";
                    FilePathLabel.Text = "File Path :";
                    FileNameLabel.Text = "File Name :";
                    MeasureValueCheckBox.Text = "Measure Value";
                    AlarmStatusCheckBox.Text = "Alarm Status";
                    groupBox1.Text = "Field Select";
                    groupBox2.Text = "Channel Select";
                    groupBox3.Text = "Save Format";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";

                    break;
            }
            //----------------------------------------


            FileExportChannelTable = GetFileExportChannelTable();
            // Builds the binding chain table → BindingSource → grid. The grid generates its
            // columns from the table in schema order, and the Columns[0..2] settings below depend
            // on that.
            FileExportChannelTableSource.DataSource = FileExportChannelTable;

            dataGridView1.DataSource = FileExportChannelTableSource;
            dataGridView1.ColumnHeadersHeight = 20;
            dataGridView1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial Narrow", 9.75f, FontStyle.Bold);
            // Overrides the designer's row height of 24 with 20 to match the header height set
            // above.
            dataGridView1.RowTemplate.Height = 20;
            dataGridView1.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.RowsDefaultCellStyle.Font = new Font("Arial Narrow", 9.75f, FontStyle.Regular);
            dataGridView1.Columns[0].Width = 30;
            dataGridView1.Columns[1].Width = 55;
            dataGridView1.Columns[2].Width = 95;
            // Only the EN checkbox column is editable; Channel and Function are display-only.
            dataGridView1.Columns[0].ReadOnly = false;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;
            // Sorting is turned off so grid row i always stays channel i.
            // dataGridView1_CellContentClick relies on this when it uses the row index as the
            // channel subscript.
            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            // With no blank new-row line, the grid row count equals the number of channels added
            // below.
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.RowHeadersWidth = 4;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Enabled = true;


            //----------------------------------------
            FileExportChannelTable.Rows.Clear();
            // A scratch row that is never added itself. Each Rows.Add(ItemArray) creates a new
            // table row from the current values, so the same scratch row can be refilled for each
            // channel.
            DataRow drDataRow = FileExportChannelTable.NewRow();


            // Uses the same slot index as the first switch; the cases differ only in the
            // subscript.
            switch (index)
            {
                case 0:
                    // The export channel list mirrors the trend chart's list for this slot, and
                    // every channel starts enabled. When the count is 0 the loop is skipped and
                    // the grid stays empty.
                    Global.FileExportChannelDisplayTotalCount[0] = Global.TrendChartChannelDisplayTotalCount[0];

                    if (Global.FileExportChannelDisplayTotalCount[0] > 0)
                    {
                        for (int i = 0; i < Global.FileExportChannelDisplayTotalCount[0]; i++)
                        {
                            Global.FileExportChannelDisplay[0, i] = Global.TrendChartChannelDisplay[0, i];
                            Global.FileExportChannelDisplay[0, i].Enable = true;

                            drDataRow[0] = Global.FileExportChannelDisplay[0, i].Enable;
                            drDataRow[1] = Global.FileExportChannelDisplay[0, i].Channel;

                            // Function text comes from the CSV header when both markers were
                            // found. Otherwise it falls back to the channel's stored Function.
                            // Example: with TotalCounts 4 and the header found, rows 0 to 3 show
                            // fields read from the file's four channel lines.
                            if ((TotalCounts != -1) && (ChannelCounts != -1))
                            {
                                drDataRow[2] = aStrArray1[i];
                            }
                            else
                            {
                                drDataRow[2] = Global.FileExportChannelDisplay[0, i].Function;
                            }

                            // Rows are added in channel order, so row i matches
                            // FileExportChannelDisplay[slot, i] and, when the file was used,
                            // aStrArray1[i].
                            FileExportChannelTable.Rows.Add(drDataRow.ItemArray);
                        }
                    }
                    break;


                // Slot 1: same row filling as slot 0.
                case 1:
                    Global.FileExportChannelDisplayTotalCount[1] = Global.TrendChartChannelDisplayTotalCount[1];

                    if (Global.FileExportChannelDisplayTotalCount[1] > 0)
                    {
                        for (int i = 0; i < Global.FileExportChannelDisplayTotalCount[1]; i++)
                        {
                            Global.FileExportChannelDisplay[1, i] = Global.TrendChartChannelDisplay[1, i];
                            Global.FileExportChannelDisplay[1, i].Enable = true;

                            drDataRow[0] = Global.FileExportChannelDisplay[1, i].Enable;
                            drDataRow[1] = Global.FileExportChannelDisplay[1, i].Channel;

                            if ((TotalCounts != -1) && (ChannelCounts != -1))
                            {
                                drDataRow[2] = aStrArray1[i];
                            }
                            else
                            {
                                drDataRow[2] = Global.FileExportChannelDisplay[1, i].Function;
                            }

                            FileExportChannelTable.Rows.Add(drDataRow.ItemArray);
                        }
                    }
                    break;


                // Slot 2: same row filling as slot 0.
                case 2:
                    Global.FileExportChannelDisplayTotalCount[2] = Global.TrendChartChannelDisplayTotalCount[2];

                    if (Global.FileExportChannelDisplayTotalCount[2] > 0)
                    {
                        for (int i = 0; i < Global.FileExportChannelDisplayTotalCount[2]; i++)
                        {
                            Global.FileExportChannelDisplay[2, i] = Global.TrendChartChannelDisplay[2, i];
                            Global.FileExportChannelDisplay[2, i].Enable = true;

                            drDataRow[0] = Global.FileExportChannelDisplay[2, i].Enable;
                            drDataRow[1] = Global.FileExportChannelDisplay[2, i].Channel;

                            if ((TotalCounts != -1) && (ChannelCounts != -1))
                            {
                                drDataRow[2] = aStrArray1[i];
                            }
                            else
                            {
                                drDataRow[2] = Global.FileExportChannelDisplay[2, i].Function;
                            }

                            FileExportChannelTable.Rows.Add(drDataRow.ItemArray);
                        }
                    }
                    break;


                // Slot 3: same row filling as slot 0.
                case 3:
                    Global.FileExportChannelDisplayTotalCount[3] = Global.TrendChartChannelDisplayTotalCount[3];

                    if (Global.FileExportChannelDisplayTotalCount[3] > 0)
                    {
                        for (int i = 0; i < Global.FileExportChannelDisplayTotalCount[3]; i++)
                        {
                            Global.FileExportChannelDisplay[3, i] = Global.TrendChartChannelDisplay[3, i];
                            Global.FileExportChannelDisplay[3, i].Enable = true;

                            drDataRow[0] = Global.FileExportChannelDisplay[3, i].Enable;
                            drDataRow[1] = Global.FileExportChannelDisplay[3, i].Channel;

                            if ((TotalCounts != -1) && (ChannelCounts != -1))
                            {
                                drDataRow[2] = aStrArray1[i];
                            }
                            else
                            {
                                drDataRow[2] = Global.FileExportChannelDisplay[3, i].Function;
                            }

                            FileExportChannelTable.Rows.Add(drDataRow.ItemArray);
                        }
                    }
                    break;
            }
            //----------------------------------------
        }
        //===================================================================================================


        //===================================================================================================
        private void OkButton_Click(object sender, EventArgs e)
        {
            // OkButton's DialogResult is OK, so the dialog closes with OK whether or not this
            // check passes. Callers must read FileExportStartFlag, not the dialog result, to know
            // whether to export.
            switch (index)
            {
                case 0:
                    // FilePathTextBox is read-only and comes from FileExportSaveFilePath, so only
                    // an empty configured path or a cleared name field stops the export. The name
                    // is stored exactly as typed.
                    if ((FilePathTextBox.Text != string.Empty) && (FileNameTextBox.Text != string.Empty))
                    {
                        Global.FileExportSaveFileName[0] = FileNameTextBox.Text;
                        Global.FileExportStartFlag[0] = true;
                    }
                    else
                    {
                        Global.FileExportStartFlag[0] = false;
                    }
                    break;

                case 1:
                    if ((FilePathTextBox.Text != string.Empty) && (FileNameTextBox.Text != string.Empty))
                    {
                        Global.FileExportSaveFileName[1] = FileNameTextBox.Text;
                        Global.FileExportStartFlag[1] = true;
                    }
                    else
                    {
                        Global.FileExportStartFlag[1] = false;
                    }
                    break;

                case 2:
                    if ((FilePathTextBox.Text != string.Empty) && (FileNameTextBox.Text != string.Empty))
                    {
                        Global.FileExportSaveFileName[2] = FileNameTextBox.Text;
                        Global.FileExportStartFlag[2] = true;
                    }
                    else
                    {
                        Global.FileExportStartFlag[2] = false;
                    }
                    break;

                case 3:
                    if ((FilePathTextBox.Text != string.Empty) && (FileNameTextBox.Text != string.Empty))
                    {
                        Global.FileExportSaveFileName[3] = FileNameTextBox.Text;
                        Global.FileExportStartFlag[3] = true;
                    }
                    else
                    {
                        Global.FileExportStartFlag[3] = false;
                    }
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private void CancelButton_Click(object sender, EventArgs e)
        {
        }
        //===================================================================================================


        //===================================================================================================
        private void MeasureValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps at least one field type selected. When this uncheck would leave both boxes
            // clear, the box is checked again and a notice is shown. Re-checking raises this
            // handler again; the nested call finds one box checked and stores true, and this outer
            // call then stores true as well.
            if ((MeasureValueCheckBox.Checked == false) && (AlarmStatusCheckBox.Checked == false))
            {
                MeasureValueCheckBox.Checked = true;

                switch (Global.Languare)
                {
                    case 1:     // CHT
                        // CHT notice text; each language branch shows the same notice with an
                        // Information icon.
                        MessageBox.Show("需要選擇一個以上的選項", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 2:     // CHS
                        MessageBox.Show("需要选择一个以上的选项", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:    // ENG
                        MessageBox.Show("More than one option needs to be selected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }


            // Copies the box's final state, after any forced re-check, into the slot's
            // measure-value flag.
            switch (index)
            {
                case 0:
                    Global.FileExportMeasurValueFlag[0] = MeasureValueCheckBox.Checked;
                    break;


                case 1:
                    Global.FileExportMeasurValueFlag[1] = MeasureValueCheckBox.Checked;
                    break;


                case 2:
                    Global.FileExportMeasurValueFlag[2] = MeasureValueCheckBox.Checked;
                    break;


                case 3:
                    Global.FileExportMeasurValueFlag[3] = MeasureValueCheckBox.Checked;
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private void AlarmStatusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of the rule in MeasureValueCheckBox_CheckedChanged: if unchecking Alarm
            // Status would leave both boxes clear, Alarm Status is checked again and the notice is
            // shown.
            if ((MeasureValueCheckBox.Checked == false) && (AlarmStatusCheckBox.Checked == false))
            {
                AlarmStatusCheckBox.Checked = true;

                switch (Global.Languare)
                {
                    case 1:     // CHT
                        MessageBox.Show("需要選擇一個以上的選項", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 2:     // CHS
                        MessageBox.Show("需要选择一个以上的选项", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    default:    // ENG
                        MessageBox.Show("More than one option needs to be selected", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }


            // Stores the final state, after any forced re-check, into the slot's alarm-status
            // flag.
            switch (index)
            {
                case 0:
                    Global.FileExportAlarmStatusFlag[0] = AlarmStatusCheckBox.Checked;
                    break;


                case 1:
                    Global.FileExportAlarmStatusFlag[1] = AlarmStatusCheckBox.Checked;
                    break;


                case 2:
                    Global.FileExportAlarmStatusFlag[2] = AlarmStatusCheckBox.Checked;
                    break;


                case 3:
                    Global.FileExportAlarmStatusFlag[3] = AlarmStatusCheckBox.Checked;
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private void XlsFormatRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both buttons whenever the selection moves. Each handler
            // writes only when its own button becomes checked, so the unchecking event never
            // overwrites the value. 0 means xls and 1 means xlsx.
            switch (index)
            {
                case 0:
                    if (XlsFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[0] = 0;         // xls
                    }
                    break;


                case 1:
                    if (XlsFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[1] = 0;         // xls
                    }
                    break;


                case 2:
                    if (XlsFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[2] = 0;         // xls
                    }
                    break;


                case 3:
                    if (XlsFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[3] = 0;         // xls
                    }
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private void XlsxFormatRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Counterpart of the xls handler; it writes 1 only when xlsx becomes checked. Load
            // sets xlsx checked, so 1 is the default each time the form opens.
            switch (index)
            {
                case 0:
                    if (XlsxFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[0] = 1;        // xlsx
                    }
                    break;


                case 1:
                    if (XlsxFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[1] = 1;        // xlsx
                    }
                    break;


                case 2:
                    if (XlsxFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[2] = 1;        // xlsx
                    }
                    break;


                case 3:
                    if (XlsxFormatRadioButton.Checked == true)
                    {
                        Global.FileExportExeclFormat[3] = 1;        // xlsx
                    }
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles clicks on checkbox cells so channel enable changes reach Global without
            // waiting for the cell edit to be committed.
            int tempcolumn, temprow;
            DataGridViewCheckBoxCell checkCell;
            bool Enable;


            // Get row and column
            tempcolumn = e.ColumnIndex;
            temprow = e.RowIndex;


            // The row index is used directly as the channel subscript, which holds because rows
            // were added in channel order and sorting and new-row entry are turned off in Load.
            switch (index)
            {
                case 0:
                    // The count guard skips the lookup when no channels were loaded.
                    if (Global.FileExportChannelDisplayTotalCount[0] > 0)
                    {
                        // Only clicks in the "EN" column are handled; clicks on the read-only
                        // Channel and Function cells are ignored.
                        if (dataGridView1.Columns[tempcolumn].Name == "EN")
                        {
                            checkCell = (DataGridViewCheckBoxCell)dataGridView1["EN", temprow];
                            // During CellContentClick the cell's Value still holds the state
                            // before the click. EditedFormattedValue already reflects the new
                            // tick, so it is read instead. Example: clicking a ticked box yields
                            // false here while Value is still true.
                            Enable = Convert.ToBoolean(checkCell.EditedFormattedValue);
                            Global.FileExportChannelDisplay[0, temprow].Enable = Enable;
                        }
                    }
                    break;


                case 1:
                    if (Global.FileExportChannelDisplayTotalCount[1] > 0)
                    {
                        if (dataGridView1.Columns[tempcolumn].Name == "EN")
                        {
                            checkCell = (DataGridViewCheckBoxCell)dataGridView1["EN", temprow];
                            Enable = Convert.ToBoolean(checkCell.EditedFormattedValue);
                            Global.FileExportChannelDisplay[1, temprow].Enable = Enable;
                        }
                    }
                    break;


                case 2:
                    if (Global.FileExportChannelDisplayTotalCount[2] > 0)
                    {
                        if (dataGridView1.Columns[tempcolumn].Name == "EN")
                        {
                            checkCell = (DataGridViewCheckBoxCell)dataGridView1["EN", temprow];
                            Enable = Convert.ToBoolean(checkCell.EditedFormattedValue);
                            Global.FileExportChannelDisplay[2, temprow].Enable = Enable;
                        }
                    }
                    break;


                case 3:
                    if (Global.FileExportChannelDisplayTotalCount[3] > 0)
                    {
                        if (dataGridView1.Columns[tempcolumn].Name == "EN")
                        {
                            checkCell = (DataGridViewCheckBoxCell)dataGridView1["EN", temprow];
                            Enable = Convert.ToBoolean(checkCell.EditedFormattedValue);
                            Global.FileExportChannelDisplay[3, temprow].Enable = Enable;
                        }
                    }
                    break;
            }
        }
        //===================================================================================================


        //===================================================================================================
        private IContainer components = null;

        /// <summary>
        /// Standard Form disposal: components is disposed only for an explicit dispose, and the
        /// base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and this
            // branch does not run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //===================================================================================================


        //===================================================================================================
        private void InitializeComponent()
        {
            OkButton = new Button();
            CancelButton = new Button();
            dataGridView1 = new DataGridView();
            FilePathLabel = new Label();
            FilePathTextBox = new TextBox();
            FileNameLabel = new Label();
            FileNameTextBox = new TextBox();
            SaveFileGroupBox = new GroupBox();
            groupBox1 = new GroupBox();
            AlarmStatusCheckBox = new CheckBox();
            MeasureValueCheckBox = new CheckBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            XlsxFormatRadioButton = new RadioButton();
            XlsFormatRadioButton = new RadioButton();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SaveFileGroupBox.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();

            // OkButton
            OkButton.DialogResult = DialogResult.OK;
            OkButton.Location = new Point(208, 366);
            OkButton.Margin = new Padding(3, 4, 3, 4);
            OkButton.Name = "OkButton";
            OkButton.Size = new Size(87, 31);
            OkButton.TabIndex = 0;
            OkButton.Text = "OK";
            OkButton.UseVisualStyleBackColor = true;
            OkButton.Click += new EventHandler(OkButton_Click);

            // CancelButton
            CancelButton.DialogResult = DialogResult.Cancel;
            CancelButton.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CancelButton.Location = new Point(301, 367);
            CancelButton.Margin = new Padding(3, 4, 3, 4);
            CancelButton.Name = "CancelButton";
            CancelButton.Size = new Size(87, 31);
            CancelButton.TabIndex = 1;
            CancelButton.Text = "Cancel";
            CancelButton.UseVisualStyleBackColor = true;
            CancelButton.Click += new EventHandler(CancelButton_Click);

            // dataGridView1
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Location = new Point(6, 21);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 24;
            dataGridView1.Size = new Size(204, 155);
            dataGridView1.TabIndex = 2;
            dataGridView1.CellContentClick += new DataGridViewCellEventHandler(dataGridView1_CellContentClick);

            // FilePathLabel
            FilePathLabel.AutoSize = true;
            FilePathLabel.Location = new Point(6, 18);
            FilePathLabel.Name = "FilePathLabel";
            FilePathLabel.Size = new Size(68, 16);
            FilePathLabel.TabIndex = 3;
            FilePathLabel.Text = "File Path :";

            // FilePathTextBox
            FilePathTextBox.Location = new Point(9, 37);
            FilePathTextBox.Multiline = true;
            FilePathTextBox.Name = "FilePathTextBox";
            FilePathTextBox.ReadOnly = true;
            FilePathTextBox.Size = new Size(361, 60);
            FilePathTextBox.TabIndex = 4;

            // FileNameLabel
            FileNameLabel.AutoSize = true;
            FileNameLabel.Location = new Point(6, 103);
            FileNameLabel.Name = "FileNameLabel";
            FileNameLabel.Size = new Size(75, 16);
            FileNameLabel.TabIndex = 5;
            FileNameLabel.Text = "File Name :";

            // FileNameTextBox
            FileNameTextBox.Location = new Point(9, 122);
            FileNameTextBox.Name = "FileNameTextBox";
            FileNameTextBox.Size = new Size(361, 22);
            FileNameTextBox.TabIndex = 6;
            FileNameTextBox.Text = "DataLog0";

            // SaveFileGroupBox
            SaveFileGroupBox.BackColor = SystemColors.ScrollBar;
            SaveFileGroupBox.Controls.Add(FilePathTextBox);
            SaveFileGroupBox.Controls.Add(FileNameTextBox);
            SaveFileGroupBox.Controls.Add(FilePathLabel);
            SaveFileGroupBox.Controls.Add(FileNameLabel);
            SaveFileGroupBox.Location = new Point(12, 12);
            SaveFileGroupBox.Name = "SaveFileGroupBox";
            SaveFileGroupBox.Size = new Size(376, 159);
            SaveFileGroupBox.TabIndex = 7;
            SaveFileGroupBox.TabStop = false;
            SaveFileGroupBox.Text = "Export File";

            // groupBox1
            groupBox1.BackColor = SystemColors.GradientInactiveCaption;
            groupBox1.Controls.Add(AlarmStatusCheckBox);
            groupBox1.Controls.Add(MeasureValueCheckBox);
            groupBox1.Location = new Point(12, 177);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(154, 90);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Field Select";

            // AlarmStatusCheckBox
            AlarmStatusCheckBox.AutoSize = true;
            AlarmStatusCheckBox.Checked = true;
            AlarmStatusCheckBox.CheckState = CheckState.Checked;
            AlarmStatusCheckBox.Location = new Point(9, 49);
            AlarmStatusCheckBox.Name = "AlarmStatusCheckBox";
            AlarmStatusCheckBox.Size = new Size(103, 20);
            AlarmStatusCheckBox.TabIndex = 1;
            AlarmStatusCheckBox.Text = "Alarm Status";
            AlarmStatusCheckBox.UseVisualStyleBackColor = true;
            AlarmStatusCheckBox.CheckedChanged += new EventHandler(AlarmStatusCheckBox_CheckedChanged);

            // MeasureValueCheckBox
            MeasureValueCheckBox.AutoSize = true;
            MeasureValueCheckBox.Checked = true;
            MeasureValueCheckBox.CheckState = CheckState.Checked;
            MeasureValueCheckBox.Location = new Point(9, 22);
            MeasureValueCheckBox.Name = "MeasureValueCheckBox";
            MeasureValueCheckBox.Size = new Size(113, 20);
            MeasureValueCheckBox.TabIndex = 0;
            MeasureValueCheckBox.Text = "Measure Value";
            MeasureValueCheckBox.UseVisualStyleBackColor = true;
            MeasureValueCheckBox.CheckedChanged += new EventHandler(MeasureValueCheckBox_CheckedChanged);

            // groupBox2
            groupBox2.BackColor = SystemColors.GradientInactiveCaption;
            groupBox2.Controls.Add(dataGridView1);
            groupBox2.Location = new Point(172, 177);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(216, 182);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            groupBox2.Text = "Channel Select";

            // groupBox3
            groupBox3.BackColor = SystemColors.GradientInactiveCaption;
            groupBox3.Controls.Add(XlsxFormatRadioButton);
            groupBox3.Controls.Add(XlsFormatRadioButton);
            groupBox3.Location = new Point(12, 269);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(154, 90);
            groupBox3.TabIndex = 10;
            groupBox3.TabStop = false;
            groupBox3.Text = "Format";

            // XlsxFormatRadioButton
            XlsxFormatRadioButton.AutoSize = true;
            XlsxFormatRadioButton.Location = new Point(9, 47);
            XlsxFormatRadioButton.Name = "XlsxFormatRadioButton";
            XlsxFormatRadioButton.Size = new Size(127, 20);
            XlsxFormatRadioButton.TabIndex = 1;
            XlsxFormatRadioButton.TabStop = true;
            XlsxFormatRadioButton.Text = "xlsx (Execl 2007)";
            XlsxFormatRadioButton.UseVisualStyleBackColor = true;
            XlsxFormatRadioButton.CheckedChanged += new EventHandler(XlsxFormatRadioButton_CheckedChanged);

            // XlsFormatRadioButton
            XlsFormatRadioButton.AutoSize = true;
            XlsFormatRadioButton.Location = new Point(9, 21);
            XlsFormatRadioButton.Name = "XlsFormatRadioButton";
            XlsFormatRadioButton.Size = new Size(120, 20);
            XlsFormatRadioButton.TabIndex = 0;
            XlsFormatRadioButton.TabStop = true;
            XlsFormatRadioButton.Text = "xls (Execl 2003)";
            XlsFormatRadioButton.UseVisualStyleBackColor = true;
            XlsFormatRadioButton.CheckedChanged += new EventHandler(XlsFormatRadioButton_CheckedChanged);

            // FileExportHandler
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(400, 405);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(SaveFileGroupBox);
            Controls.Add(CancelButton);
            Controls.Add(OkButton);
            Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileExportHandler";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Export to Execl";
            Load += new EventHandler(FileExportHandler_Load);
            ((ISupportInitialize)dataGridView1).EndInit();
            SaveFileGroupBox.ResumeLayout(false);
            SaveFileGroupBox.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
        }
        //===================================================================================================


        private Button OkButton;
        /// <summary>
        /// The new modifier hides the inherited Form.CancelButton property. Inside this class the
        /// name refers to this button field, which closes the dialog through its own
        /// DialogResult.Cancel.
        /// </summary>
        private new Button CancelButton;
        /// <summary>
        /// Channel grid bound through FileExportChannelTableSource; its "EN" column drives each
        /// channel's Enable flag.
        /// </summary>
        private DataGridView dataGridView1;
        private Label FilePathLabel;
        /// <summary>
        /// Read-only and multiline, so the export folder can be changed only through
        /// Global.FileExportSaveFilePath before the dialog opens.
        /// </summary>
        private TextBox FilePathTextBox;
        private Label FileNameLabel;
        /// <summary>
        /// Editable export file name, prefilled in Load and copied to FileExportSaveFileName by
        /// OkButton_Click.
        /// </summary>
        private TextBox FileNameTextBox;
        private GroupBox SaveFileGroupBox;
        private GroupBox groupBox1;
        /// <summary>
        /// Both field checkboxes start checked in the designer, and their handlers keep at least
        /// one checked.
        /// </summary>
        private CheckBox AlarmStatusCheckBox;
        private CheckBox MeasureValueCheckBox;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        /// <summary>
        /// Checked by Load each time the form opens, so xlsx is the starting format.
        /// </summary>
        private RadioButton XlsxFormatRadioButton;
        /// <summary>
        /// Load may disable this option when the slot's row count exceeds 65000.
        /// </summary>
        private RadioButton XlsFormatRadioButton;
    }
}
