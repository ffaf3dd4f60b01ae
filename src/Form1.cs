/*
 * Declares the state of a data-logging window built around four instrument tab pages. Each
 * instrument has four slot grids, a scan-data grid, a trend chart, a histogram and settings for
 * scan start, scan end, interval and log file. Values kept per instrument sit in four-element
 * arrays indexed 0 to 3. Objects that belong to one slot grid come as sixteen separately named
 * fields. Choice lists for function, range, speed and alarm settings are shared DataTables and
 * fixed-size string arrays, and every grid column, BindingSource, graph buffer and control is only
 * created or declared here, not connected to anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Globalization;
using System.Threading;
using System.Diagnostics;  //Stopwatch Timer需用到
using System.Collections;  //Queue需用到

//VISA COM MID (Measurement and Interface Driver Libraries)
using NationalInstruments.VisaNS;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Runtime.InteropServices;

using System.Runtime.CompilerServices;
using System.Resources;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The helper is imported by ordinal 437, not by name, so the EntryPoint text must stay
        /// exactly "#437". The marshaller turns the native BOOL result into a C# bool. SetLastError
        /// = true keeps the Win32 error code of the call for Marshal.GetLastWin32Error. If
        /// shlwapi.dll cannot be loaded, or lacks that ordinal, the first call throws
        /// DllNotFoundException or EntryPointNotFoundException, and loading the form does not.
        /// </summary>
        [DllImport("shlwapi.dll", SetLastError = true, EntryPoint = "#437")]
        private static extern bool IsOS(int os);

        /// <summary>
        /// Passing this value to IsOS asks whether the running Windows is any server edition: the
        /// call returns true there and false on client editions.
        /// </summary>
        private const int OS_ANYSERVER = 29;


        //宣告DataTable
        private DataTable[] ScanSlot1Table = new DataTable[4];
        /// <summary>
        /// The slot tables come as four arrays, one per slot number, each with four elements:
        /// sixteen table slots, the same count as the SlotNdataGridViewM grids declared further
        /// down. new DataTable[4] allocates only the array, so every element is null until a
        /// DataTable is stored in it, and ScanSlot2Table[i].Rows throws NullReferenceException
        /// before that. Valid indexes are 0 to 3; index 4 throws IndexOutOfRangeException.
        /// </summary>
        private DataTable[] ScanSlot2Table = new DataTable[4];
        private DataTable[] ScanSlot3Table = new DataTable[4];
        private DataTable[] ScanSlot4Table = new DataTable[4];
        /// <summary>
        /// Same shape as the slot arrays: four null elements. There are four ScanDataNdataGridView
        /// grids and four ScanDataTableSourceN binding sources below, the same count.
        /// </summary>
        private DataTable[] ScanDataTable = new DataTable[4];
        /// <summary>
        /// ScanDataSaveTable is a separate array of four table references. Assigning or clearing
        /// one of its entries has no effect on ScanDataTable. Two entries share rows only if the
        /// same DataTable instance is stored in both.
        /// </summary>
        private DataTable[] ScanDataSaveTable = new DataTable[4];

        //宣告BindingSource
        private BindingSource ScanSlot1TableSource1 = new BindingSource();
        /// <summary>
        /// Unlike the DataTable arrays, each BindingSource in this block is constructed at its
        /// declaration, so none is null. Each starts with no DataSource and an empty list. Given a
        /// DataTable as DataSource, a BindingSource exposes the table's default DataView, so rows
        /// added, edited or deleted through a grid bound to it land in that table. Names follow
        /// ScanSlot{slot}TableSource{n}.
        /// </summary>
        private BindingSource ScanSlot1TableSource2 = new BindingSource();
        private BindingSource ScanSlot1TableSource3 = new BindingSource();
        private BindingSource ScanSlot1TableSource4 = new BindingSource();
        private BindingSource ScanSlot2TableSource1 = new BindingSource();
        private BindingSource ScanSlot2TableSource2 = new BindingSource();
        private BindingSource ScanSlot2TableSource3 = new BindingSource();
        private BindingSource ScanSlot2TableSource4 = new BindingSource();
        private BindingSource ScanSlot3TableSource1 = new BindingSource();
        private BindingSource ScanSlot3TableSource2 = new BindingSource();
        private BindingSource ScanSlot3TableSource3 = new BindingSource();
        private BindingSource ScanSlot3TableSource4 = new BindingSource();
        private BindingSource ScanSlot4TableSource1 = new BindingSource();
        private BindingSource ScanSlot4TableSource2 = new BindingSource();
        private BindingSource ScanSlot4TableSource3 = new BindingSource();
        private BindingSource ScanSlot4TableSource4 = new BindingSource();
        /// <summary>
        /// The scan-data sources are numbered 1 to 4, while the four-element arrays above are
        /// indexed 0 to 3. When a source is matched with an array element by number, the name
        /// suffix is one more than the index, for example ScanDataTableSource1 with index 0.
        /// </summary>
        private BindingSource ScanDataTableSource1 = new BindingSource();
        private BindingSource ScanDataTableSource2 = new BindingSource();
        private BindingSource ScanDataTableSource3 = new BindingSource();
        private BindingSource ScanDataTableSource4 = new BindingSource();


        //Function Table
        private DataTable[] ScanSlot1FunctionTable = new DataTable[4];
        /// <summary>
        /// Three families of per-slot function tables run from here: ScanSlotNFunctionTable,
        /// ScanSlotNFunctionNoOHM4Table and ScanSlotNFunction_CurrentTable. Each family is four
        /// arrays of four null elements, 48 table slots in all. Separate references let two grid
        /// columns list different rows. If one DataTable is stored in two entries, both entries
        /// show the same rows and any edit appears in both.
        /// </summary>
        private DataTable[] ScanSlot2FunctionTable = new DataTable[4];
        private DataTable[] ScanSlot3FunctionTable = new DataTable[4];
        private DataTable[] ScanSlot4FunctionTable = new DataTable[4];
        private DataTable[] ScanSlot1FunctionNoOHM4Table = new DataTable[4];
        private DataTable[] ScanSlot2FunctionNoOHM4Table = new DataTable[4];
        private DataTable[] ScanSlot3FunctionNoOHM4Table = new DataTable[4];
        private DataTable[] ScanSlot4FunctionNoOHM4Table = new DataTable[4];
        private DataTable[] ScanSlot1Function_CurrentTable = new DataTable[4];
        private DataTable[] ScanSlot2Function_CurrentTable = new DataTable[4];
        private DataTable[] ScanSlot3Function_CurrentTable = new DataTable[4];
        private DataTable[] ScanSlot4Function_CurrentTable = new DataTable[4];
        /// <summary>
        /// The range, speed and alarm option tables below are single DataTable objects, not arrays,
        /// and each is constructed at declaration, empty and with no columns. One DataTable can be
        /// the DataSource of many DataGridViewComboBoxColumns at once. Every column bound to it
        /// then lists the same rows, and a row added or removed shows up in all of them.
        /// </summary>
        private DataTable ScanDCVRangeTable = new DataTable();
        private DataTable ScanACVRangeTable = new DataTable();
        private DataTable ScanOHMRangeTable = new DataTable();
        /// <summary>
        /// Range and speed each have a NONE table. Like the others it starts empty, so a combo
        /// column or cell bound to it offers no choices until rows are added.
        /// </summary>
        private DataTable ScanNONERangeTable = new DataTable();
        private DataTable ScanDCIRangeTable = new DataTable();
        private DataTable ScanACIRangeTable = new DataTable();
        private DataTable ScanCAPRangeTable = new DataTable();
        /// <summary>
        /// Speed choices are split into DC, AC and FREQ tables. Their text arrays further down are
        /// sized 4, 3 and 4. A table's row count and its array's length are separate values, and
        /// neither sets the other.
        /// </summary>
        private DataTable ScanDCSpeedTable = new DataTable();
        private DataTable ScanACSpeedTable = new DataTable();
        private DataTable ScanFREQSpeedTable = new DataTable();
        private DataTable ScanNONESpeedTable = new DataTable();
        /// <summary>
        /// Alarm mode and alarm out each get one shared table. Their text arrays below are sized 8
        /// and 4, each with CHT and CHS arrays of the same size.
        /// </summary>
        private DataTable ScanAlarmModeTable = new DataTable();
        private DataTable ScanAlarmOutTable = new DataTable();


        //宣告First Slot's Channel/Function格線顯示物件
        private DataGridViewComboBoxColumn ScanSlot1FunctionComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Sixteen function columns, ScanSlot{slot}FunctionComboBox{n}, one object per slot and
        /// number. A DataGridViewColumn can belong to only one DataGridView at a time; adding a
        /// column that is already in one grid's Columns to another grid throws
        /// InvalidOperationException. So one column object cannot be shared across the slot grids,
        /// and every grid needs its own instance, as here.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot1FunctionComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1FunctionComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1FunctionComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2FunctionComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2FunctionComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2FunctionComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2FunctionComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3FunctionComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// A combo column checks each cell value against its item list. A cell whose stored value
        /// is not among the items raises the grid's DataError event when it is drawn, so the list
        /// bound to a column must contain every value the bound table can hold in that column.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot3FunctionComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3FunctionComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3FunctionComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4FunctionComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4FunctionComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4FunctionComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4FunctionComboBox4 = new DataGridViewComboBoxColumn();

        //宣告Second Slot's Channel/Range格線顯示物件
        private DataGridViewComboBoxColumn ScanSlot1RangeComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// This block holds the range columns of slots 1 to 4, sixteen in all, under the same
        /// one-grid-per-column rule. DataGridViewComboBoxCell has its own DataSource, so one cell
        /// can list a different range table, such as DCV or OHM, from the rest of its column
        /// without changing the column's list.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot1RangeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1RangeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1RangeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2RangeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2RangeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2RangeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2RangeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3RangeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3RangeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3RangeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3RangeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4RangeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4RangeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4RangeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4RangeComboBox4 = new DataGridViewComboBoxColumn();

        //宣告Third Slot's Channel/SPEED格線顯示物件
        private DataGridViewComboBoxColumn ScanSlot1SpeedComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Sixteen speed columns, one per slot and number. Like the other combo columns, each
        /// starts with no DataSource, no DisplayMember and no ValueMember, so it shows an empty
        /// drop-down until they are set.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot1SpeedComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1SpeedComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1SpeedComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2SpeedComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2SpeedComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2SpeedComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2SpeedComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3SpeedComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3SpeedComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3SpeedComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3SpeedComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4SpeedComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4SpeedComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4SpeedComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4SpeedComboBox4 = new DataGridViewComboBoxColumn();

        //宣告Fourth Slot's Channel格線顯示物件
        private DataGridViewComboBoxColumn ScanSlot1AlarmModeComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Sixteen alarm-mode columns laid out by slot and number like the blocks above. They pair
        /// by name with the single shared ScanAlarmModeTable, but the declarations do not connect
        /// them.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot1AlarmModeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1AlarmModeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1AlarmModeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmModeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmModeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmModeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmModeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmModeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmModeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmModeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmModeComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmModeComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmModeComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmModeComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmModeComboBox4 = new DataGridViewComboBoxColumn();

        //宣告Fourth Slot's Alarm Out格線顯示物件
        private DataGridViewComboBoxColumn ScanSlot1AlarmOutComboBox1 = new DataGridViewComboBoxColumn();
        /// <summary>
        /// Sixteen alarm-out columns, same layout. Setting DataSource, ValueMember and
        /// DisplayMember on a column sets them for every cell of that column in its one grid.
        /// </summary>
        private DataGridViewComboBoxColumn ScanSlot1AlarmOutComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1AlarmOutComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot1AlarmOutComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmOutComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmOutComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmOutComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot2AlarmOutComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmOutComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmOutComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmOutComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot3AlarmOutComboBox4 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmOutComboBox1 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmOutComboBox2 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmOutComboBox3 = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn ScanSlot4AlarmOutComboBox4 = new DataGridViewComboBoxColumn();

        //宣告Measure Setup (表格中的子譜視窗...)視窗中物件
        private DataGridViewButtonColumn ScanSlot1MeasureMoreButton1 = new DataGridViewButtonColumn();
        /// <summary>
        /// Button columns do not raise a Click of their own. A click on a button cell raises the
        /// grid's CellContentClick, and the handler tells which button fired by comparing
        /// e.ColumnIndex with that column's Index in the grid; e.RowIndex is -1 for the header row.
        /// There are sixteen instances, one per slot grid and number.
        /// </summary>
        private DataGridViewButtonColumn ScanSlot1MeasureMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot1MeasureMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot1MeasureMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2MeasureMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2MeasureMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2MeasureMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2MeasureMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3MeasureMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3MeasureMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3MeasureMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3MeasureMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4MeasureMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4MeasureMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4MeasureMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4MeasureMoreButton4 = new DataGridViewButtonColumn();

        //宣告Alarm Setup (表格中的子譜視窗...)視窗中物件
        private DataGridViewButtonColumn ScanSlot1AlarmMoreButton1 = new DataGridViewButtonColumn();
        /// <summary>
        /// A second button-column set with the same layout. If a measure button column and an alarm
        /// button column sit in the same grid, one CellContentClick handler receives clicks from
        /// both and must tell them apart by column index.
        /// </summary>
        private DataGridViewButtonColumn ScanSlot1AlarmMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot1AlarmMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot1AlarmMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2AlarmMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2AlarmMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2AlarmMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot2AlarmMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3AlarmMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3AlarmMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3AlarmMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot3AlarmMoreButton4 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4AlarmMoreButton1 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4AlarmMoreButton2 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4AlarmMoreButton3 = new DataGridViewButtonColumn();
        private DataGridViewButtonColumn ScanSlot4AlarmMoreButton4 = new DataGridViewButtonColumn();


        //宣告Slot-Channel Label
        private string[] ScanSlotChannelLabel = new string[33]; //group 1~16; 1~32
        /// <summary>
        /// Same one-based sizing for cards: five elements give indexes 1 to 4 plus an extra index
        /// 0, all starting null.
        /// </summary>
        private string[] ScanSlotCardLabel = new string[5];

        /// <summary>
        /// 宣告Culture
        /// </summary>
        private bool CultureTWFlag = false;
        /// <summary>
        /// cultureTW is built once, while the form object is constructed, from the zh-TW culture
        /// name. A culture name the system does not know would throw CultureNotFoundException at
        /// that moment. CultureTWFlag starts false and is an ordinary field, with no link to either
        /// CultureInfo beyond what code assigns.
        /// </summary>
        private CultureInfo cultureTW = new CultureInfo("zh-TW");
        /// <summary>
        /// CurrentCulture is read once, when the Form1 field initializers run, before the
        /// constructor body. Later changes to the thread's CurrentCulture do not update this field,
        /// so it keeps the culture that was in force when the form was created.
        /// </summary>
        private CultureInfo currentculture = CultureInfo.CurrentCulture;

        /// <summary>
        /// [1] MeasureTable：測量數值使用
        /// 使用宣告有[0]~[3]的4個DataTable
        /// </summary>
        private DataTable[] MeasureTable = new DataTable[4];
        /// <summary>
        /// Same four null entries as MeasureTable. The two arrays are independent, so
        /// MeasureTable[i] and MeasureTableCol[i] share data only if the same DataTable is stored
        /// in both.
        /// </summary>
        private DataTable[] MeasureTableCol = new DataTable[4];
        /// <summary>
        /// Unlike the individually named BindingSource fields above, new BindingSource[4] creates
        /// no BindingSource objects. Every element is null until one is constructed, and setting
        /// MeasureTableSource[i].DataSource before that throws NullReferenceException.
        /// </summary>
        private BindingSource[] MeasureTableSource = new BindingSource[4];

        /// <summary>
        /// [2] CurrentTime, MeasureTime, DataDisplayBeforeTime, TrendChartDisplayBeforeTime：Function 相關時間使用
        /// 使用宣告有[0]~[3]的4個時間陣列
        /// </summary>
        private DateTime[] CurrentTime = new DateTime[4];  //掃瞄函式開始時間
        /// <summary>
        /// DateTime is a value type, so every element of this and the neighbouring time arrays
        /// starts at DateTime.MinValue, not null. DateTime.Now minus such an element, taken before
        /// any assignment, gives a span of about two thousand years, far larger than any display
        /// interval.
        /// </summary>
        private DateTime[] MeasureTime = new DateTime[4];  //掃瞄函式結束時間
        /// <summary>
        /// ReadDataLastTime follows the same four-element, MinValue-start rule. A TimeSpan from
        /// subtracting two of these values is negative when the later time is subtracted from the
        /// earlier.
        /// </summary>
        private DateTime[] ReadDataLastTime = new DateTime[4];
        private DateTime[] DataDisplayBeforeTime = new DateTime[4];
        private DateTime[] TrendChartDisplayBeforeTime = new DateTime[4];
        private DateTime[] HistogramDisplayBeforeTime = new DateTime[4];


        /// <summary>
        /// [3] DataDisplayInterval, TrendChartDisplayInterval, HistogramDisplayInterval：Function 相關間隔時間使用
        /// 使用宣告有[0]~[3]的4個間隔時間陣列
        /// </summary>
        private int[] DataDisplayInterval = new int[4];
        /// <summary>
        /// Interval arrays start at 0 in every element. The declarations fix no unit, so an elapsed
        /// span compared with DataDisplayInterval[i], TrendChartDisplayInterval[i] or
        /// HistogramDisplayInterval[i] must be in the same unit as the stored number. An interval
        /// of 0 makes a "has the interval passed" test true on every check.
        /// </summary>
        private int[] TrendChartDisplayInterval = new int[4];
        private int[] HistogramDisplayInterval = new int[4];

        /// <summary>
        /// [4] DataSelectIndex, DataScrollingRowIndex, DataScrollingColumnIndex: Function 相關index使用
        /// 使用宣告有[0]~[3]的4個相關index陣列
        /// </summary>
        private int[] DataSelectIndex = new int[4];
        /// <summary>
        /// All three index arrays start at 0 in each element. Row 0 and column 0 are valid grid
        /// positions only once the grid has at least one row and one column.
        /// </summary>
        private int[] DataScrollingRowIndex = new int[4];
        private int[] DataScrollingColumnIndex = new int[4];

        /// <summary>
        /// [5] 宣告時間格式
        /// </summary>
        private string DateTimeFormat = "yyyy/MM/dd  HH:mm:ss";
        /// <summary>
        /// DateTimeFormat1 has the same layout and length as DateTimeFormat, 20 characters
        /// including the two spaces between date and time, with x in place of each digit. x is not
        /// a custom format character, so ToString copies each x through unchanged as literal text.
        /// </summary>
        private string DateTimeFormat1 = "xxxx/xx/xx  xx:xx:xx";
        /// <summary>
        /// In a custom format, / and : stand for the culture's date and time separators, not
        /// literal characters. The C# literal \\/ becomes \/ in the string, which escapes each
        /// slash, so DateTimeFormat2 prints slashes under any culture. Under a culture whose date
        /// separator is '-', DateTimeFormat prints dashes between year, month and day while
        /// DateTimeFormat2 keeps slashes; the colons are unescaped in both.
        /// </summary>
        private string DateTimeFormat2 = "yyyy\\/MM\\/dd  HH:mm:ss";
        /// <summary>
        /// Date-only part of DateTimeFormat, 10 characters, with the same culture-dependent slash.
        /// </summary>
        private string DateTimeFormat3 = "yyyy/MM/dd";
        private string DateTimeFormat4 = "HH:mm:ss";
        /// <summary>
        /// TimeFormat is the same string as DateTimeFormat4, character for character, so either one
        /// gives identical output.
        /// </summary>
        private string TimeFormat = "HH:mm:ss";
        /// <summary>
        /// An 8-character mask of TimeFormat with x for each digit, as DateTimeFormat1 is for
        /// DateTimeFormat.
        /// </summary>
        private string TimeFormat1 = "xx:xx:xx";

        /// <summary>
        /// [6] Stopwatch相關宣告
        /// 
        ///Stopwatch （碼表）是個高精度的計時工具，且剛好是 1 毫秒；我們可用它來判斷程式的效能的指標。
        ///Stopwatch 的工作原理其實是由一個內部計數器（internal counter），來和硬體的高解析多時器（high-resolution performance counter）
        ///或是經過一段時間的程式執行過程（若高解析多時器不存在的話），不斷的如同計時器般由 0 纏到 long.MaxValue ( = 9,223,372,036,854,775,807 ) 或是再回 0。
        ///這樣一個溢值時間非常之大，有 29 萬年之久，是合理且足夠使用的。
        ///
        ///那在硬體上可以依據不斷的比對計數器結果，來判別發生了幾個計時時間，而這個時間周期，是由系統是否支援高精度的時脈調整所決定的；
        ///如果有支援的話，時間的解析度為奈秒（+/- one thousandth of a millisecond），如果沒有的話則是毫秒（millisecond）。
        ///
        /// </summary>
        private bool Stopwatch_IsHighResolution;
        /// <summary>
        /// Stopwatch.Frequency is the number of ticks per second of the Stopwatch counter, so
        /// elapsed seconds are a raw tick difference divided by it. With a frequency of 10,000,000,
        /// a difference of 2,500,000 ticks is 0.25 s. Stopwatch.ElapsedTicks counts these raw
        /// ticks, which differ from 100 ns TimeSpan ticks whenever the frequency is not 10,000,000.
        /// </summary>
        private long Stopwatch_Frequency;
        /// <summary>
        /// Timer_IsHighResolution and GetTimeModeFlag start as false and 0.
        /// </summary>
        private bool Timer_IsHighResolution;
        private int GetTimeModeFlag;
        /// <summary>
        /// TimerModeString starts null, so reading a member such as Length on it before assignment
        /// throws NullReferenceException.
        /// </summary>
        private string TimerModeString;
        /// <summary>
        /// Unsigned 32-bit counter. In the default unchecked context, adding 1 to 4,294,967,295
        /// wraps to 0 without an exception. At one increment per millisecond, that happens after
        /// about 49.7 days.
        /// </summary>
        private UInt32 GetTimeCount;

        /// <summary>
        /// [7] Graph相關宣告
        /// </summary>
        private NationalInstruments.UI.WaveformPlot[] arrPlots1 = new NationalInstruments.UI.WaveformPlot[16];
        /// <summary>
        /// arrPlots1, declared just above, holds 16 WaveformPlot references, all null until plots
        /// are created and stored. GraphDataBuffer1 and the graph arrays below have no initializer
        /// and stay null until they are allocated. GraphDataBufferArraySize starts at 0, so using
        /// it as a length before it is set gives empty arrays.
        /// </summary>
        private double[] GraphDataBuffer1;
        private Int64 GraphDataBufferArraySize = 0;
        /// <summary>
        /// Four rectangular double[,] buffers, numbered 1 to 4. GetLength(0) and GetLength(1) give
        /// the two dimensions, and [row, col] outside either range throws IndexOutOfRangeException.
        /// A rectangular array cannot be resized, so growing one means allocating a new array and
        /// copying across.
        /// </summary>
        private double[,] GraphDataBufferArray1;
        private double[,] GraphDataBufferArray2;
        private double[,] GraphDataBufferArray3;
        private double[,] GraphDataBufferArray4;
        /// <summary>
        /// One-dimensional companions to the four rectangular buffers. Each is its own null
        /// reference until allocated, so allocating one leaves the other three null.
        /// </summary>
        private double[] GraphDataBufferArrayBuffer1;
        private double[] GraphDataBufferArrayBuffer2;
        private double[] GraphDataBufferArrayBuffer3;
        private double[] GraphDataBufferArrayBuffer4;
        /// <summary>
        /// These Int64 index arrays have no initializer, so they are null, not zero-filled.
        /// GraphDataBufferArray_InPtr[0] throws NullReferenceException until the array is
        /// allocated, which is not true of GraphDataBufferCount just below.
        /// </summary>
        private Int64[] GraphDataBufferArray_InPtr;
        private Int64[] GraphDataBufferArray_OutPtr;
        /// <summary>
        /// GraphDataBufferCount and GraphDataBufferHandleFlag are allocated at declaration with
        /// four elements each, starting at 0 and false, so indexes 0 to 3 can be read at once.
        /// </summary>
        private Int64[] GraphDataBufferCount = new Int64[4];
        private bool[] GraphDataBufferHandleFlag = new bool[4];
        /// <summary>
        /// Elapsed-time values as double, numbered 1 to 4, plus a Save array. A double holds every
        /// whole number exactly up to 2^53, about 9.0e15, so whole seconds or milliseconds stay
        /// exact far past any run length.
        /// </summary>
        private double[] GraphDataBufferArrayTimeSpan1;
        private double[] GraphDataBufferArrayTimeSpan2;
        private double[] GraphDataBufferArrayTimeSpan3;
        private double[] GraphDataBufferArrayTimeSpan4;
        private double[] GraphDataBufferArrayTimeSpanSave;
        /// <summary>
        /// Once allocated, these DateTime arrays start with every element at DateTime.MinValue. The
        /// array references themselves are null until then.
        /// </summary>
        private DateTime[] GraphDataBufferArrayTime1;
        private DateTime[] GraphDataBufferArrayTime2;
        private DateTime[] GraphDataBufferArrayTime3;
        private DateTime[] GraphDataBufferArrayTime4;

        /// <summary>
        /// Scan start times are four separate fields, not a four-element array like CurrentTime.
        /// They cannot be reached with an index, so code that loops over 0 to 3 has to pick the
        /// field by number. Each starts at DateTime.MinValue.
        /// </summary>
        private DateTime ScanStartTime1;
        private DateTime ScanStartTime2;
        private DateTime ScanStartTime3;
        private DateTime ScanStartTime4;

        /// <summary>
        /// Four Int64 counters starting at 0, one per index 0 to 3. There are also four
        /// waveformGraphN controls, the same count.
        /// </summary>
        private Int64[] waveformGraphCount = new Int64[4];

        //宣告ReadScanCount
        private Int64[] ReadScanCountSave = new Int64[4];
        /// <summary>
        /// ReadScanCountSave and ReadScanCountMax are four-element Int64 arrays starting at 0.
        /// Int64 tops out at 9,223,372,036,854,775,807, so a count that rises by one per reading
        /// does not realistically wrap.
        /// </summary>
        private Int64[] ReadScanCountMax = new Int64[4];


        //String FunctionString
        private string[] FunctionString = new string[8];
        /// <summary>
        /// Function text comes in parallel arrays. FunctionString (declared just above),
        /// FunctionCHTString and FunctionCHSString hold 8 elements each, so the same index 0 to 7
        /// is valid in all three. Every element starts null until text is stored.
        /// </summary>
        private string[] FunctionCHTString = new string[8];
        private string[] FunctionCHSString = new string[8];
        /// <summary>
        /// MatrixFunctionString and ComputerFunctionString are sized 16, with valid indexes 0 to
        /// 15. The CHT and CHS Matrix arrays are sized 8, with valid indexes 0 to 7.
        /// </summary>
        private string[] MatrixFunctionString = new string[16];
        private string[] MatrixFunctionCHTString = new string[8];
        private string[] MatrixFunctionCHSString = new string[8];
        private string[] ComputerFunctionString = new string[16];
        /// <summary>
        /// FunctionLongString is sized 8 like FunctionString, so the two can be indexed alike, 0 to
        /// 7.
        /// </summary>
        private string[] FunctionLongString = new string[8];

        //String RangeString
        private string[] DCVRangeString = new string[7];
        /// <summary>
        /// Range text arrays are sized DCV 7 (declared just above), ACV 7, OHM 9, DCI 8, ACI 8 and
        /// CAP 8. Valid indexes run from 0 to size minus one, so 0 to 8 for OHMRangeString and 0 to
        /// 6 for ACVRangeString. Every element starts null, so a join or binding done before
        /// filling yields null entries.
        /// </summary>
        private string[] ACVRangeString = new string[7];
        private string[] OHMRangeString = new string[9];
        private string[] DCIRangeString = new string[8];
        private string[] ACIRangeString = new string[8];
        private string[] CAPRangeString = new string[8];

        //String SpeedSring
        private string[] DCSpeedString = new string[4];
        /// <summary>
        /// ACSpeedString has 3 elements, valid 0 to 2, while DCSpeedString and FREQSpeedString have
        /// 4. An index such as 3 is valid for DC and FREQ speed but throws IndexOutOfRangeException
        /// for AC speed.
        /// </summary>
        private string[] ACSpeedString = new string[3];
        private string[] FREQSpeedString = new string[4];

        //String AlarmMode
        private string[] AlarmModeString = new string[8];
        /// <summary>
        /// Alarm mode text in three arrays of 8, one without suffix and one each with CHT and CHS,
        /// so one index 0 to 7 works in all three.
        /// </summary>
        private string[] AlarmModeCHTString = new string[8];
        private string[] AlarmModeCHSString = new string[8];

        //String AlarmOut
        private string[] AlarmOutString = new string[4];
        /// <summary>
        /// Alarm out text in three arrays of 4, valid 0 to 3 in each.
        /// </summary>
        private string[] AlarmOutCHTString = new string[4];
        private string[] AlarmOutCHSString = new string[4];
        #region Windows 窗體設計工具元件

        /// <summary>
        /// Typed as System.ComponentModel.IContainer with no initializer, so null until assigned. A
        /// component built with a container argument, such as new Timer(components), is added to
        /// that container and disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;  

        #endregion
        /// <summary>
        /// From here down each control is only declared: none has an initializer, so every
        /// reference is null until it is created and assigned, and any use before that throws
        /// NullReferenceException. The declarations cover form-wide items (menus, the scan tool
        /// strip, the status bar, timers, dialogs) and four largely matching control groups
        /// numbered 1 to 4.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SystemToolStripMenuItem;
        private System.Windows.Forms.ToolStrip ScanFunctionStrip;
        /// <summary>
        /// Start and stop are separate ToolStripButtons, so each can be enabled on its own. A
        /// ToolStripButton with Enabled false raises no Click.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripStartButton;
        private System.Windows.Forms.ToolStripButton toolStripStopButton;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// A label for the current time. Text formatted with DateTimeFormat is 20 characters long,
        /// and DateTimeFormat1 gives a mask of the same width.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel CurrentTimeStatusLabel;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Its
        /// Tick handler runs between other UI events and never overlaps another handler on that
        /// thread. A handler that blocks, for example on an instrument read, stalls painting and
        /// input until it returns. Its resolution is coarse, tens of milliseconds, so
        /// sub-millisecond timing needs a separate clock such as Stopwatch.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripStatusLabel ConnectStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel IDNToolStripStatusLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// timer3 and timer4 follow the same rules. With timer1, timer2 and timer5 to timer8
        /// further down, the form declares eight timers, each with its own Interval and Enabled
        /// state.
        /// </summary>
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Value labels on the scan tool strip: ScanStatustoolStripLabel,
        /// ScanSweepCounttoolStripLabel, ScanStartMethodtoolStripLabel, ScanEndMethodtoolStripLabel
        /// and ScanIntervaltoolStripLabel, mixed with generic toolStripLabelN items and separators.
        /// The order shown on the strip comes from its Items collection, not from the order of
        /// these declarations.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel ScanStatustoolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanSweepCounttoolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanStartMethodtoolStripLabel;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanEndMethodtoolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripLabel ScanIntervaltoolStripLabel;
        private System.Windows.Forms.ToolStripMenuItem abortToolStripMenuItem1;


        private System.Windows.Forms.ToolStripMenuItem parameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        /// <summary>
        /// One OpenFileDialog and one SaveFileDialog serve the whole form. FileName,
        /// InitialDirectory and Filter keep whatever the last caller set, so each use must set the
        /// properties it relies on before ShowDialog. Only DialogResult.OK means a file was chosen.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripStatusLabel ReadCounttoolStripStatusLabel;

        /// <summary>
        /// The status bar has separate labels for VISA timeout errors and other VISA errors, with
        /// VisaReadErrorCounttoolStripStatusLabel declared further down, so each can carry its own
        /// text.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel Debug2toolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel VisaTimeoutErrortoolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel VisaOtherErrortoolStripStatusLabel;
        /// <summary>
        /// Monitor 1's data box and channel combo are declared here, apart from
        /// Monitor1toolStripTextBox near the end. A combo's SelectedIndex is -1 while nothing is
        /// selected, so code that reads the channel must handle -1.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox Monitor1DatatoolStripTextBox;
        private System.Windows.Forms.ToolStripComboBox Monitor1ChanneltoolStripComboBox;
        private System.Windows.Forms.ToolStripStatusLabel StatustoolStripStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;

        /// <summary>
        /// Graph controls of group 1 run from here: a tab page and tab control with trend-chart and
        /// histogram pages, tool panels, cursor combos and scale boxes. Which control sits inside
        /// which is set when controls are added to parents, not by the order of these declarations.
        /// </summary>
        private System.Windows.Forms.TabPage ScanDataGraph1TabPage;
        private System.Windows.Forms.TabControl Graph1TabControl;
        private System.Windows.Forms.TabPage TrendChart1TabPage;
        private System.Windows.Forms.Panel GraphView1ToolPanel;
        /// <summary>
        /// Primary and secondary cursor channel combos. SelectedIndex is -1 while nothing is
        /// selected, and arrPlots1[-1] would throw IndexOutOfRangeException, so an index taken from
        /// these combos must be checked before it is used on a plot array.
        /// </summary>
        private System.Windows.Forms.ComboBox SecCursorChannel1ComboBox;
        private System.Windows.Forms.ComboBox PriCursorChannel1ComboBox;
        private System.Windows.Forms.ToolStrip GraphView1ToolStrip;
        /// <summary>
        /// Cursor, pan, zoom and zoom-out buttons. With CheckOnClick set, Checked flips on each
        /// click; otherwise Checked changes only when code sets it.
        /// </summary>
        private System.Windows.Forms.ToolStripButton PriXCursor1ToolStripButton;
        private System.Windows.Forms.ToolStripButton SecXCursor1ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton PanX1ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomX1ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomOut1ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.TextBox SecCursorValue1TextBox;
        private System.Windows.Forms.Label PriCursorValue1Label;
        private System.Windows.Forms.TextBox PriCursorValue1TextBox;
        private System.Windows.Forms.Label SecCursorValue1Label;
        /// <summary>
        /// Y scale controls: an Auto check box and high and low text boxes, whose Text must be
        /// parsed into numbers. double.Parse allows thousands separators by default. Under a
        /// culture with ',' as decimal point and '.' as group separator, '1.5' parses as 15, and
        /// under a '.' decimal culture '1,5' also parses as 15.
        /// </summary>
        private System.Windows.Forms.GroupBox GraphYScale1GroupBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox GraphPriYScaleAuto1CheckBox;
        private System.Windows.Forms.Label GraphPriYScaleHigh1Label;
        private System.Windows.Forms.TextBox GraphPriYScaleHighScale1TextBox;
        private System.Windows.Forms.Label GraphPriYScaleLow1Label;
        private System.Windows.Forms.TextBox GraphPriYScaleLowScale1TextBox;
        /// <summary>
        /// X scale controls follow the Y pattern. Low and high must be compared after parsing, not
        /// as text: as strings, '9' sorts after '10'.
        /// </summary>
        private System.Windows.Forms.GroupBox GraphXScale1GroupBox;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// CheckedChanged fires whether the change comes from the user or from code setting
        /// Checked, so setting it while loading values also runs the handler.
        /// </summary>
        private System.Windows.Forms.CheckBox GraphPriXScaleAuto1CheckBox;
        private System.Windows.Forms.Label GraphXScaleHigh1Label;
        private System.Windows.Forms.Label GraphXScaleLow1Label;
        private System.Windows.Forms.TextBox GraphXScaleHighScale1TextBox;
        private System.Windows.Forms.TextBox GraphXScaleLowScale1TextBox;
        private System.Windows.Forms.GroupBox TrendChartOption1GroupBox;
        private System.Windows.Forms.Button Channels1Button;
        /// <summary>
        /// Group 1's WaveformGraph with two XYCursors, one WaveformPlot and an axis pair. Axis
        /// names do not follow the group number. The trend axes are xAxis1/yAxis1, xAxis2/yAxis3,
        /// xAxis4/yAxis5 and xAxis6/yAxis7, while yAxis2, yAxis4, yAxis6 and yAxis8 are declared
        /// among the histogram fields, so find an axis by its graph, not by its digit.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph1;
        private NationalInstruments.UI.XYCursor X1Cursor1;
        private NationalInstruments.UI.WaveformPlot waveformPlot1;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.XYCursor X1Cursor2;
        /// <summary>
        /// Histogram controls of group 1: a bins NumericUpDown, an enable check box, a channel
        /// combo, cursor tools and text boxes for total count, class and value.
        /// </summary>
        private System.Windows.Forms.TabPage Histogram1TabPage;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox HisTotalCount1TextBox;
        private System.Windows.Forms.Label HisTotalCount1Label;
        private System.Windows.Forms.TextBox HisPriCursorClass1TextBox;
        private System.Windows.Forms.Label HisPriCursorClass1Label;
        private System.Windows.Forms.Label HisPriCursorValue1Label;
        private System.Windows.Forms.TextBox HisPriCursorValue1TextBox;
        private System.Windows.Forms.ToolStrip HistogramView1ToolStrip;
        private System.Windows.Forms.ToolStripButton HisPriXCursor1ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton HisPanX1ToolStripButton;
        private System.Windows.Forms.ToolStripButton HisZoomX1ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton HisZoomOut1ToolStripButton;
        private System.Windows.Forms.GroupBox HistogramBins1GroupBox;
        private System.Windows.Forms.Label HistogramBins1Label;
        /// <summary>
        /// NumericUpDown.Value is a decimal kept within Minimum and Maximum. Assigning a Value
        /// outside that range throws ArgumentOutOfRangeException, so a bin count must be clamped
        /// before it is assigned.
        /// </summary>
        private System.Windows.Forms.NumericUpDown HistogramBins1NumericUpDown;
        private System.Windows.Forms.GroupBox Histogram1GroupBox;
        private System.Windows.Forms.CheckBox HistogramEnable1CheckBox;
        private System.Windows.Forms.Label HistogramChannel1Label;
        private System.Windows.Forms.ComboBox HistogramChannel1ComboBox;
        /// <summary>
        /// A ScatterGraph with one ScatterPlot, cursor and axis pair. A scatter plot takes X and Y
        /// values in pairs, so histogram bars drawn on it need bin positions and counts in arrays
        /// of equal length.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph1;
        private NationalInstruments.UI.XYCursor HisX1Cursor1;
        private NationalInstruments.UI.ScatterPlot HistogramScatterPlot1;
        private NationalInstruments.UI.XAxis HistogramXAxis1;
        private NationalInstruments.UI.YAxis yAxis2;
        private System.Windows.Forms.TabPage ScanData1TabPage;
        /// <summary>
        /// DataGridView is a Control, so its rows and properties may be changed only on the thread
        /// that created it. Other threads must go through Invoke or BeginInvoke; otherwise
        /// InvalidOperationException is thrown when cross-thread checks are on, as they are by
        /// default under the debugger.
        /// </summary>
        private System.Windows.Forms.DataGridView ScanData1dataGridView;
        private System.Windows.Forms.TabPage ScanInterval1TabPage;
        private System.Windows.Forms.Panel panel4;      
        private System.Windows.Forms.GroupBox GraphDisplayMode1GroupBox;
        /// <summary>
        /// Value is a decimal. Turning it into an array length needs an explicit conversion such as
        /// Convert.ToInt64, and a value of 0 gives an empty buffer.
        /// </summary>
        private System.Windows.Forms.NumericUpDown GraphRecentBufferSize1NumericUpDown;
        private System.Windows.Forms.Label BufferSize1Label;
        private System.Windows.Forms.RadioButton GraphRecentRadio1Button;
        /// <summary>
        /// RadioButtons uncheck each other automatically only when they share a parent container.
        /// LogManualName1, LogTimeName1 and LogCountName1 therefore form a single choice only
        /// inside one panel or group box, and the scan start and scan end radio sets depend on the
        /// same rule.
        /// </summary>
        private System.Windows.Forms.GroupBox LogFileName1GroupBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label LogOfRows1Label;
        /// <summary>
        /// ComboBox Text is a string even when its items look numeric, so a row count must be
        /// parsed from it. With DropDown style the user can type text that is not in the list, and
        /// then SelectedItem is null.
        /// </summary>
        private System.Windows.Forms.ComboBox LogOfRows1ComboBox;
        private System.Windows.Forms.RadioButton LogManualName1RadioButton;
        private System.Windows.Forms.RadioButton LogTimeName1RadioButton;
        private System.Windows.Forms.RadioButton LogCountName1RadioButton;
        private System.Windows.Forms.TextBox SaveFileName1TextBox;
        /// <summary>
        /// Scan end controls: manual, at a time, after an hour/minute/second duration, or
        /// ScanEndAtInterval1 with ScanEndInterver1NumericUpDown. DateTimePicker.Value always holds
        /// both a date and a time, even when only one is shown, so comparing it with DateTime.Now
        /// compares the full value.
        /// </summary>
        private System.Windows.Forms.GroupBox ScanEnd1GroupBox;
        private System.Windows.Forms.DateTimePicker ScanEnd1DateTimePicker;
        private System.Windows.Forms.RadioButton ScanEndAtTime1RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtManual1RadioButton;
        private System.Windows.Forms.Label ScanEndDurationSec1Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationSec1NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationMin1Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationMin1NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationHour1Label;
        private System.Windows.Forms.NumericUpDown ScanEndInterver1NumericUpDown;
        private System.Windows.Forms.NumericUpDown ScanEndDurationHour1NumericUpDown;
        private System.Windows.Forms.RadioButton ScanEndDuration1RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtInterval1RadioButton;
        /// <summary>
        /// Scan start controls: ScanStartAtIMM1, at a time through ScanStart1DateTimePicker, on
        /// external trigger, or on an alarm chosen in ScanStartAlarm1ComboBox.
        /// </summary>
        private System.Windows.Forms.GroupBox ScanStart1GroupBox;
        private System.Windows.Forms.GroupBox Interval1GroupBox;
        private System.Windows.Forms.Label ScanIntervalSec1Label;
        /// <summary>
        /// The log interval is split across hour, minute and second boxes, plus
        /// LogIntervalms1NumericUpDown further down. Combined into milliseconds, the weights are
        /// 3,600,000, 60,000 and 1,000, so 0 h, 1 min, 30 s and 250 ms give 90,250 ms.
        /// </summary>
        private System.Windows.Forms.NumericUpDown LogIntervalSec1NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalMin1Label;
        private System.Windows.Forms.NumericUpDown LogIntervalMin1NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalHour1Label;
        private System.Windows.Forms.NumericUpDown LogIntervalHour1NumericUpDown;
        private System.Windows.Forms.ComboBox ScanStartAlarm1ComboBox;
        private System.Windows.Forms.RadioButton ScanStartAtAlarm1RadioButton;
        private System.Windows.Forms.DateTimePicker ScanStart1DateTimePicker;
        private System.Windows.Forms.RadioButton ScanStartAtExtTrigger1RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtTime1RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtIMM1RadioButton;
        /// <summary>
        /// Channel setup of group 1: ConfigureChannels1 and SlotConfigure1 tab controls with a page
        /// and DataGridView per slot; Slot4Page1 and Slot4dataGridView1 are declared further down.
        /// Four grids in each of four groups make sixteen, matching the sixteen column objects per
        /// kind above.
        /// </summary>
        private System.Windows.Forms.TabPage ScanChannelSetup1TabPage;
        private System.Windows.Forms.TabControl SlotConfigure1;
        private System.Windows.Forms.TabPage Slot1Page1;
        /// <summary>
        /// When a DataGridView is bound with AutoGenerateColumns true, it creates one column per
        /// DataTable column on its own, next to any combo or button columns added by hand.
        /// </summary>
        private System.Windows.Forms.DataGridView Slot1dataGridView1;
        private System.Windows.Forms.TabPage Slot2Page1;
        private System.Windows.Forms.DataGridView Slot2dataGridView1;
        private System.Windows.Forms.TabPage Slot3Page1;
        private System.Windows.Forms.DataGridView Slot3dataGridView1;
        private System.Windows.Forms.TabControl ConfigureChannels1;
        private System.Windows.Forms.ToolStripMenuItem OperateWindowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddAlarmToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox MonitortoolStripTextBox;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        /// <summary>
        /// Two display-mode radio buttons. CheckedChanged fires on the button being unchecked as
        /// well as the one being checked, so a handler should act only when Checked is true.
        /// </summary>
        private System.Windows.Forms.GroupBox DataDisplayMode1GroupBox;
        private System.Windows.Forms.RadioButton DataDisplayMode2RadioButton1;
        private System.Windows.Forms.RadioButton DataDisplayMode1RadioButton1;
        /// <summary>
        /// English, CHT and CHS language items, three in all, the same as the number of language
        /// variants in the function, alarm mode and alarm out text arrays. Changing the thread's
        /// CurrentUICulture affects only resources loaded afterwards, not text already set on
        /// existing controls.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem languareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseCHTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chineseCHSToolStripMenuItem;
        private System.Windows.Forms.TabPage Slot4Page1;
        private System.Windows.Forms.DataGridView Slot4dataGridView1;
        private System.Windows.Forms.ToolStripStatusLabel VisaReadErrorCounttoolStripStatusLabel;
        private System.Windows.Forms.Button Directory1Button;
        private System.Windows.Forms.Label ScanIntervalms1Label;
        private System.Windows.Forms.NumericUpDown LogIntervalms1NumericUpDown;
        /// <summary>
        /// Paged log viewer of group 1: page-size combo, first/previous/next/last buttons, a page
        /// text box and a total-page label. A typed page number arrives as text and has to be
        /// parsed and kept between 1 and the total. With P rows per page, 1,001 rows make 11 pages,
        /// the last one holding a single row.
        /// </summary>
        private System.Windows.Forms.ToolStrip LogViewToolStrip1;
        private System.Windows.Forms.ToolStripButton LogOpenFileToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumberToolStripComboBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton LogViewFirstPageToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewPrevPageToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewNextPageToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewLastPageToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel LogViewPageToolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox LogViewPageToolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripLabel LogTotalPageToolStripLabel1;
        /// <summary>
        /// Open-file controls of group 1: a file-name label, total-count and channel labels, and
        /// buttons to open a chosen file or the current one.
        /// </summary>
        private System.Windows.Forms.GroupBox OpenFileGroupBox1;
        private System.Windows.Forms.Label OpenFileNameLabel1;
        private System.Windows.Forms.Label FileNamelabel1;
        private System.Windows.Forms.Label LogTotalCountLabel1;
        private System.Windows.Forms.Label LogTotalLabel1;
        private System.Windows.Forms.Button LogOpenCurrentFileButton1;
        private System.Windows.Forms.Button LogOpenFileButton1;
        private System.Windows.Forms.ToolStripStatusLabel VersionStatusLabel;
        /// <summary>
        /// A second, parallel set of open-file controls and paged tool strip, named with an extra
        /// 1, such as OpenFile1GroupBox1 and toolStrip1. They are separate objects, each keeping
        /// its own Text and Enabled state.
        /// </summary>
        private System.Windows.Forms.GroupBox OpenFile1GroupBox1;
        private System.Windows.Forms.Label LogTotalCount1Label1;
        private System.Windows.Forms.Label LogTotal1Label;
        private System.Windows.Forms.Button LogOpenCurrentFile1Button1;
        private System.Windows.Forms.Button LogOpenFile1Button1;
        private System.Windows.Forms.Label OpenFileName1Label1;
        private System.Windows.Forms.Label FileName1label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton LogOpenFile1ToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumber1ToolStripComboBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton LogViewFirstPage1ToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewPrevPage1ToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewNextPage1ToolStripButton1;
        private System.Windows.Forms.ToolStripButton LogViewLastPage1ToolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripLabel LogViewPage1ToolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox LogViewPage1ToolStripTextBox1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripLabel LogTotalPage1ToolStripLabel1;
        private System.Windows.Forms.Label LogTotalCHValueLabel1;
        private System.Windows.Forms.Label LogTotalCHLabel1;
        private System.Windows.Forms.Label LogTotalCHValue1Label1;
        private System.Windows.Forms.Label LogTotalCH1Label1;
        /// <summary>
        /// Copy and paste items on a context menu. Clipboard calls need an STA thread and throw
        /// ThreadStateException from a non-STA thread such as a thread-pool worker.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trendChartInfoWindowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel DateFormattoolStripStatusLabel;
        private System.Windows.Forms.GroupBox AutoGain1GroupBox;
        private System.Windows.Forms.ComboBox AutoGainUseSpeed1ComboBox;
        private System.Windows.Forms.Label AutoGainUseSpeed1Label;
        /// <summary>
        /// The NPOI imports provide HSSF workbook types for the binary .xls format and XSSF for
        /// .xlsx, behind the shared NPOI.SS.UserModel interfaces. A sheet holds at most 65,536 rows
        /// and 256 columns in .xls, and 1,048,576 rows and 16,384 columns in .xlsx.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem saveToExeclToolStripMenuItem;
        private System.Windows.Forms.Button TrendChartCapture1Button;
        private System.Windows.Forms.GroupBox TrendChartCapture1GroupBox;
        /// <summary>
        /// Top-level tab control declared beside four Instrument tab pages. With four pages,
        /// SelectedIndex runs 0 to 3, the same range as the four-element arrays, and it is -1 only
        /// when there are no pages.
        /// </summary>
        private System.Windows.Forms.TabControl InstrumentTabControl;
        private System.Windows.Forms.TabPage Instrument1TabPage;
        private System.Windows.Forms.TabPage Instrument2TabPage;
        private System.Windows.Forms.TabPage Instrument3TabPage;
        private System.Windows.Forms.TabPage Instrument4TabPage;
        private System.Windows.Forms.Label LogTotal1Label1;
        /// <summary>
        /// Group 2 starts here and repeats group 1's controls with 2 in place of 1. Generic names
        /// such as panel6, panel7, toolStrip4 and label27 do not follow the group number. Its
        /// second paged tool strip is toolStrip4.
        /// </summary>
        private System.Windows.Forms.TabControl ConfigureChannels2;
        private System.Windows.Forms.TabPage ScanChannelSetup2TabPage;
        private System.Windows.Forms.TabControl SlotConfigure2;
        private System.Windows.Forms.TabPage Slot1Page2;
        private System.Windows.Forms.DataGridView Slot1dataGridView2;
        private System.Windows.Forms.TabPage Slot2Page2;
        private System.Windows.Forms.DataGridView Slot2dataGridView2;
        private System.Windows.Forms.TabPage Slot3Page2;
        private System.Windows.Forms.DataGridView Slot3dataGridView2;
        private System.Windows.Forms.TabPage Slot4Page2;
        private System.Windows.Forms.DataGridView Slot4dataGridView2;
        private System.Windows.Forms.TabPage ScanInterval2TabPage;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Auto gain and display-mode controls of group 2. Each is its own object, so a change here
        /// leaves group 1's twin controls unchanged.
        /// </summary>
        private System.Windows.Forms.GroupBox AutoGain2GroupBox;
        private System.Windows.Forms.ComboBox AutoGainUseSpeed2ComboBox;
        private System.Windows.Forms.Label AutoGainUseSpeed2Label;
        private System.Windows.Forms.GroupBox DataDisplayMode2GroupBox;
        private System.Windows.Forms.RadioButton DataDisplayMode2RadioButton2;
        private System.Windows.Forms.RadioButton DataDisplayMode1RadioButton2;
        private System.Windows.Forms.GroupBox GraphDisplayMode2GroupBox;
        private System.Windows.Forms.NumericUpDown GraphRecentBufferSize2NumericUpDown;
        private System.Windows.Forms.Label BufferSize2Label;
        private System.Windows.Forms.RadioButton GraphRecentRadio2Button;
        private System.Windows.Forms.GroupBox LogFileName2GroupBox;
        private System.Windows.Forms.Button Directory2Button;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label LogOfRows2Label;
        private System.Windows.Forms.ComboBox LogOfRows2ComboBox;
        private System.Windows.Forms.RadioButton LogManualName2RadioButton;
        private System.Windows.Forms.RadioButton LogTimeName2RadioButton;
        private System.Windows.Forms.RadioButton LogCountName2RadioButton;
        private System.Windows.Forms.TextBox SaveFileName2TextBox;
        private System.Windows.Forms.GroupBox ScanEnd2GroupBox;
        private System.Windows.Forms.DateTimePicker ScanEnd2DateTimePicker;
        private System.Windows.Forms.RadioButton ScanEndAtTime2RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtManual2RadioButton;
        private System.Windows.Forms.Label ScanEndDurationSec2Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationSec2NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationMin2Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationMin2NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationHour2Label;
        private System.Windows.Forms.NumericUpDown ScanEndInterver2NumericUpDown;
        private System.Windows.Forms.NumericUpDown ScanEndDurationHour2NumericUpDown;
        private System.Windows.Forms.RadioButton ScanEndDuration2RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtInterval2RadioButton;
        private System.Windows.Forms.GroupBox ScanStart2GroupBox;
        private System.Windows.Forms.GroupBox Interval2GroupBox;
        private System.Windows.Forms.Label ScanIntervalms2Label;
        private System.Windows.Forms.NumericUpDown LogIntervalms2NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalSec2Label;
        private System.Windows.Forms.NumericUpDown LogIntervalSec2NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalMin2Label;
        private System.Windows.Forms.NumericUpDown LogIntervalMin2NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalHour2Label;
        private System.Windows.Forms.NumericUpDown LogIntervalHour2NumericUpDown;
        private System.Windows.Forms.ComboBox ScanStartAlarm2ComboBox;
        private System.Windows.Forms.RadioButton ScanStartAtAlarm2RadioButton;
        private System.Windows.Forms.DateTimePicker ScanStart2DateTimePicker;
        private System.Windows.Forms.RadioButton ScanStartAtExtTrigger2RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtTime2RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtIMM2RadioButton;
        private System.Windows.Forms.TabPage ScanData2TabPage;
        /// <summary>
        /// Group 2's scan-data grid, numbered like ScanDataTableSource2. The same thread rule as
        /// every DataGridView applies.
        /// </summary>
        private System.Windows.Forms.DataGridView ScanData2dataGridView;
        private System.Windows.Forms.TabPage ScanDataGraph2TabPage;
        private System.Windows.Forms.TabControl Graph2TabControl;
        private System.Windows.Forms.TabPage TrendChart2TabPage;
        private System.Windows.Forms.GroupBox TrendChartCapture2GroupBox;
        private System.Windows.Forms.Button TrendChartCapture2Button;
        private System.Windows.Forms.GroupBox OpenFileGroupBox2;
        private System.Windows.Forms.Label LogTotalCHValueLabel2;
        private System.Windows.Forms.Label LogTotalCHLabel2;
        private System.Windows.Forms.Label LogTotalCountLabel2;
        private System.Windows.Forms.Label LogTotalLabel2;
        private System.Windows.Forms.Button LogOpenCurrentFileButton2;
        private System.Windows.Forms.Button LogOpenFileButton2;
        private System.Windows.Forms.Label OpenFileNameLabel2;
        private System.Windows.Forms.Label FileNamelabel2;
        private System.Windows.Forms.ToolStrip LogViewToolStrip2;
        private System.Windows.Forms.ToolStripButton LogOpenFileToolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumberToolStripComboBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripButton LogViewFirstPageToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewPrevPageToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewNextPageToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewLastPageToolStripButton2;
        private System.Windows.Forms.ToolStripLabel LogViewPageToolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripTextBox LogViewPageToolStripTextBox2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel10;
        private System.Windows.Forms.ToolStripLabel LogTotalPageToolStripLabel2;
        private System.Windows.Forms.Panel GraphView2ToolPanel;
        private System.Windows.Forms.ComboBox SecCursorChannel2ComboBox;
        private System.Windows.Forms.ComboBox PriCursorChannel2ComboBox;
        private System.Windows.Forms.ToolStrip GraphView2ToolStrip;
        private System.Windows.Forms.ToolStripButton PriXCursor2ToolStripButton;
        private System.Windows.Forms.ToolStripButton SecXCursor2ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton PanX2ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomX2ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomOut2ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.TextBox SecCursorValue2TextBox;
        private System.Windows.Forms.Label PriCursorValue2Label;
        private System.Windows.Forms.TextBox PriCursorValue2TextBox;
        private System.Windows.Forms.Label SecCursorValue2Label;
        private System.Windows.Forms.GroupBox GraphYScale2GroupBox;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox GraphPriYScaleAuto2CheckBox;
        private System.Windows.Forms.Label GraphPriYScaleHigh2Label;
        private System.Windows.Forms.TextBox GraphPriYScaleHighScale2TextBox;
        private System.Windows.Forms.Label GraphPriYScaleLow2Label;
        private System.Windows.Forms.TextBox GraphPriYScaleLowScale2TextBox;
        private System.Windows.Forms.GroupBox GraphXScale2GroupBox;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.CheckBox GraphPriXScaleAuto2CheckBox;
        private System.Windows.Forms.Label GraphXScaleHigh2Label;
        private System.Windows.Forms.Label GraphXScaleLow2Label;
        private System.Windows.Forms.TextBox GraphXScaleHighScale2TextBox;
        private System.Windows.Forms.TextBox GraphXScaleLowScale2TextBox;
        private System.Windows.Forms.GroupBox TrendChartOption2GroupBox;
        private System.Windows.Forms.Button Channels2Button;
        /// <summary>
        /// Group 2's trend graph uses xAxis2 and yAxis3, while its cursors X2Cursor1 and X2Cursor2
        /// do follow the group digit.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph2;
        private NationalInstruments.UI.XYCursor X2Cursor1;
        private NationalInstruments.UI.WaveformPlot waveformPlot2;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis3;
        private NationalInstruments.UI.XYCursor X2Cursor2;
        private System.Windows.Forms.TabPage Histogram2TabPage;
        private System.Windows.Forms.GroupBox OpenFile1GroupBox2;
        private System.Windows.Forms.Label LogTotal1Label2;
        private System.Windows.Forms.Label LogTotalCHValue1Label2;
        private System.Windows.Forms.Label LogTotalCount1Label2;
        private System.Windows.Forms.Label LogTotalCH1Label2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button LogOpenCurrentFile1Button2;
        private System.Windows.Forms.Button LogOpenFile1Button2;
        private System.Windows.Forms.Label OpenFileName1Label2;
        private System.Windows.Forms.Label FileName1label2;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton LogOpenFile1ToolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumber1ToolStripComboBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripButton LogViewFirstPage1ToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewPrevPage1ToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewNextPage1ToolStripButton2;
        private System.Windows.Forms.ToolStripButton LogViewLastPage1ToolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
        private System.Windows.Forms.ToolStripLabel LogViewPage1ToolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox LogViewPage1ToolStripTextBox2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private System.Windows.Forms.ToolStripLabel LogTotalPage1ToolStripLabel2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.TextBox HisTotalCount2TextBox;
        private System.Windows.Forms.Label HisTotalCount2Label;
        private System.Windows.Forms.TextBox HisPriCursorClass2TextBox;
        private System.Windows.Forms.Label HisPriCursorClass2Label;
        private System.Windows.Forms.Label HisPriCursorValue2Label;
        private System.Windows.Forms.TextBox HisPriCursorValue2TextBox;
        private System.Windows.Forms.ToolStrip HistogramView2ToolStrip;
        private System.Windows.Forms.ToolStripButton HisPriXCursor2ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
        private System.Windows.Forms.ToolStripButton HisPanX2ToolStripButton;
        private System.Windows.Forms.ToolStripButton HisZoomX2ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
        private System.Windows.Forms.ToolStripButton HisZoomOut2ToolStripButton;
        private System.Windows.Forms.GroupBox HistogramBins2GroupBox;
        private System.Windows.Forms.Label HistogramBins2Label;
        private System.Windows.Forms.NumericUpDown HistogramBins2NumericUpDown;
        private System.Windows.Forms.GroupBox Histogram2GroupBox;
        private System.Windows.Forms.CheckBox HistogramEnable2CheckBox;
        private System.Windows.Forms.Label HistogramChannel2Label;
        private System.Windows.Forms.ComboBox HistogramChannel2ComboBox;
        /// <summary>
        /// Group 2's histogram scatter graph, with HistogramXAxis2 and yAxis4.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph2;
        private NationalInstruments.UI.XYCursor HisX2Cursor1;
        private NationalInstruments.UI.ScatterPlot HistogramScatterPlot2;
        private NationalInstruments.UI.XAxis HistogramXAxis2;
        private NationalInstruments.UI.YAxis yAxis4;
        /// <summary>
        /// Group 3 starts here, with the same layout. Its generic names include panel12 to panel17,
        /// toolStrip8 and label61.
        /// </summary>
        private System.Windows.Forms.TabControl ConfigureChannels3;
        private System.Windows.Forms.TabPage ScanChannelSetup3TabPage;
        private System.Windows.Forms.TabControl SlotConfigure3;
        private System.Windows.Forms.TabPage Slot1Page3;
        private System.Windows.Forms.DataGridView Slot1dataGridView3;
        private System.Windows.Forms.TabPage Slot2Page3;
        private System.Windows.Forms.DataGridView Slot2dataGridView3;
        private System.Windows.Forms.TabPage Slot3Page3;
        private System.Windows.Forms.DataGridView Slot3dataGridView3;
        private System.Windows.Forms.TabPage Slot4Page3;
        private System.Windows.Forms.DataGridView Slot4dataGridView3;
        private System.Windows.Forms.TabPage ScanInterval3TabPage;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.GroupBox AutoGain3GroupBox;
        private System.Windows.Forms.ComboBox AutoGainUseSpeed3ComboBox;
        private System.Windows.Forms.Label AutoGainUseSpeed3Label;
        private System.Windows.Forms.GroupBox DataDisplayMode3GroupBox;
        private System.Windows.Forms.RadioButton DataDisplayMode2RadioButton3;
        private System.Windows.Forms.RadioButton DataDisplayMode1RadioButton3;
        private System.Windows.Forms.GroupBox GraphDisplayMode3GroupBox;
        private System.Windows.Forms.NumericUpDown GraphRecentBufferSize3NumericUpDown;
        private System.Windows.Forms.Label BufferSize3Label;
        private System.Windows.Forms.RadioButton GraphRecentRadio3Button;
        private System.Windows.Forms.GroupBox LogFileName3GroupBox;
        private System.Windows.Forms.Button Directory3Button;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label LogOfRows3Label;
        private System.Windows.Forms.ComboBox LogOfRows3ComboBox;
        private System.Windows.Forms.RadioButton LogManualName3RadioButton;
        private System.Windows.Forms.RadioButton LogTimeName3RadioButton;
        private System.Windows.Forms.RadioButton LogCountName3RadioButton;
        private System.Windows.Forms.TextBox SaveFileName3TextBox;
        private System.Windows.Forms.GroupBox ScanEnd3GroupBox;
        private System.Windows.Forms.DateTimePicker ScanEnd3DateTimePicker;
        private System.Windows.Forms.RadioButton ScanEndAtTime3RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtManual3RadioButton;
        private System.Windows.Forms.Label ScanEndDurationSec3Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationSec3NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationMin3Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationMin3NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationHour3Label;
        private System.Windows.Forms.NumericUpDown ScanEndInterver3NumericUpDown;
        private System.Windows.Forms.NumericUpDown ScanEndDurationHour3NumericUpDown;
        private System.Windows.Forms.RadioButton ScanEndDuration3RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtInterval3RadioButton;
        private System.Windows.Forms.GroupBox ScanStart3GroupBox;
        private System.Windows.Forms.GroupBox Interval3GroupBox;
        private System.Windows.Forms.Label ScanIntervalms3Label;
        private System.Windows.Forms.NumericUpDown LogIntervalms3NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalSec3Label;
        private System.Windows.Forms.NumericUpDown LogIntervalSec3NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalMin3Label;
        private System.Windows.Forms.NumericUpDown LogIntervalMin3NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalHour3Label;
        private System.Windows.Forms.NumericUpDown LogIntervalHour3NumericUpDown;
        private System.Windows.Forms.ComboBox ScanStartAlarm3ComboBox;
        private System.Windows.Forms.RadioButton ScanStartAtAlarm3RadioButton;
        private System.Windows.Forms.DateTimePicker ScanStart3DateTimePicker;
        private System.Windows.Forms.RadioButton ScanStartAtExtTrigger3RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtTime3RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtIMM3RadioButton;
        private System.Windows.Forms.TabPage ScanData3TabPage;
        private System.Windows.Forms.DataGridView ScanData3dataGridView;
        private System.Windows.Forms.TabPage ScanDataGraph3TabPage;
        private System.Windows.Forms.TabControl Graph3TabControl;
        private System.Windows.Forms.TabPage TrendChart3TabPage;
        private System.Windows.Forms.GroupBox TrendChartCapture3GroupBox;
        private System.Windows.Forms.Button TrendChartCapture3Button;
        private System.Windows.Forms.GroupBox OpenFileGroupBox3;
        private System.Windows.Forms.Label LogTotalCHValueLabel3;
        private System.Windows.Forms.Label LogTotalCHLabel3;
        private System.Windows.Forms.Label LogTotalCountLabel3;
        private System.Windows.Forms.Label LogTotalLabel3;
        private System.Windows.Forms.Button LogOpenCurrentFileButton3;
        private System.Windows.Forms.Button LogOpenFileButton3;
        private System.Windows.Forms.Label OpenFileNameLabel3;
        private System.Windows.Forms.Label FileNamelabel3;
        private System.Windows.Forms.ToolStrip LogViewToolStrip3;
        private System.Windows.Forms.ToolStripButton LogOpenFileToolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumberToolStripComboBox3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
        private System.Windows.Forms.ToolStripButton LogViewFirstPageToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewPrevPageToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewNextPageToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewLastPageToolStripButton3;
        private System.Windows.Forms.ToolStripLabel LogViewPageToolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
        private System.Windows.Forms.ToolStripTextBox LogViewPageToolStripTextBox3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel16;
        private System.Windows.Forms.ToolStripLabel LogTotalPageToolStripLabel3;
        private System.Windows.Forms.Panel GraphView3ToolPanel;
        private System.Windows.Forms.ComboBox SecCursorChannel3ComboBox;
        private System.Windows.Forms.ComboBox PriCursorChannel3ComboBox;
        private System.Windows.Forms.ToolStrip GraphView3ToolStrip;
        private System.Windows.Forms.ToolStripButton PriXCursor3ToolStripButton;
        private System.Windows.Forms.ToolStripButton SecXCursor3ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
        private System.Windows.Forms.ToolStripButton PanX3ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomX3ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomOut3ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.TextBox SecCursorValue3TextBox;
        private System.Windows.Forms.Label PriCursorValue3Label;
        private System.Windows.Forms.TextBox PriCursorValue3TextBox;
        private System.Windows.Forms.Label SecCursorValue3Label;
        private System.Windows.Forms.GroupBox GraphYScale3GroupBox;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.CheckBox GraphPriYScaleAuto3CheckBox;
        private System.Windows.Forms.Label GraphPriYScaleHigh3Label;
        private System.Windows.Forms.TextBox GraphPriYScaleHighScale3TextBox;
        private System.Windows.Forms.Label GraphPriYScaleLow3Label;
        private System.Windows.Forms.TextBox GraphPriYScaleLowScale3TextBox;
        private System.Windows.Forms.GroupBox GraphXScale3GroupBox;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.CheckBox GraphPriXScaleAuto3CheckBox;
        private System.Windows.Forms.Label GraphXScaleHigh3Label;
        private System.Windows.Forms.Label GraphXScaleLow3Label;
        private System.Windows.Forms.TextBox GraphXScaleHighScale3TextBox;
        private System.Windows.Forms.TextBox GraphXScaleLowScale3TextBox;
        private System.Windows.Forms.GroupBox TrendChartOption3GroupBox;
        private System.Windows.Forms.Button Channels3Button;
        /// <summary>
        /// Group 3's trend graph uses xAxis4 and yAxis5 with cursors X3Cursor1 and X3Cursor2.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph3;
        private NationalInstruments.UI.XYCursor X3Cursor1;
        private NationalInstruments.UI.WaveformPlot waveformPlot3;
        private NationalInstruments.UI.XAxis xAxis4;
        private NationalInstruments.UI.YAxis yAxis5;
        private NationalInstruments.UI.XYCursor X3Cursor2;
        private System.Windows.Forms.TabPage Histogram3TabPage;
        private System.Windows.Forms.GroupBox OpenFile1GroupBox3;
        private System.Windows.Forms.Label LogTotal1Label3;
        private System.Windows.Forms.Label LogTotalCHValue1Label3;
        private System.Windows.Forms.Label LogTotalCount1Label3;
        private System.Windows.Forms.Label LogTotalCH1Label3;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button LogOpenCurrentFile1Button3;
        private System.Windows.Forms.Button LogOpenFile1Button3;
        private System.Windows.Forms.Label OpenFileName1Label3;
        private System.Windows.Forms.Label FileName1label3;
        private System.Windows.Forms.ToolStrip toolStrip8;
        private System.Windows.Forms.ToolStripButton LogOpenFile1ToolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumber1ToolStripComboBox3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
        private System.Windows.Forms.ToolStripButton LogViewFirstPage1ToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewPrevPage1ToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewNextPage1ToolStripButton3;
        private System.Windows.Forms.ToolStripButton LogViewLastPage1ToolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
        private System.Windows.Forms.ToolStripLabel LogViewPage1ToolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox LogViewPage1ToolStripTextBox3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel19;
        private System.Windows.Forms.ToolStripLabel LogTotalPage1ToolStripLabel3;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox HisTotalCount3TextBox;
        private System.Windows.Forms.Label HisTotalCount3Label;
        private System.Windows.Forms.TextBox HisPriCursorClass3TextBox;
        private System.Windows.Forms.Label HisPriCursorClass3Label;
        private System.Windows.Forms.Label HisPriCursorValue3Label;
        private System.Windows.Forms.TextBox HisPriCursorValue3TextBox;
        private System.Windows.Forms.ToolStrip HistogramView3ToolStrip;
        private System.Windows.Forms.ToolStripButton HisPriXCursor3ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        private System.Windows.Forms.ToolStripButton HisPanX3ToolStripButton;
        private System.Windows.Forms.ToolStripButton HisZoomX3ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator34;
        private System.Windows.Forms.ToolStripButton HisZoomOut3ToolStripButton;
        private System.Windows.Forms.GroupBox HistogramBins3GroupBox;
        private System.Windows.Forms.Label HistogramBins3Label;
        private System.Windows.Forms.NumericUpDown HistogramBins3NumericUpDown;
        private System.Windows.Forms.GroupBox Histogram3GroupBox;
        private System.Windows.Forms.CheckBox HistogramEnable3CheckBox;
        private System.Windows.Forms.Label HistogramChannel3Label;
        private System.Windows.Forms.ComboBox HistogramChannel3ComboBox;
        /// <summary>
        /// Group 3's histogram scatter graph, with HistogramXAxis3 and yAxis6.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph3;
        private NationalInstruments.UI.XYCursor HisX3Cursor1;
        private NationalInstruments.UI.ScatterPlot HistogramScatterPlot3;
        private NationalInstruments.UI.XAxis HistogramXAxis3;
        private NationalInstruments.UI.YAxis yAxis6;
        /// <summary>
        /// Group 4 starts here, with the same layout. Its generic names include panel18 to panel23,
        /// toolStrip12 and label95.
        /// </summary>
        private System.Windows.Forms.TabControl ConfigureChannels4;
        private System.Windows.Forms.TabPage ScanChannelSetup4TabPage;
        private System.Windows.Forms.TabControl SlotConfigure4;
        private System.Windows.Forms.TabPage Slot1Page4;
        private System.Windows.Forms.DataGridView Slot1dataGridView4;
        private System.Windows.Forms.TabPage Slot2Page4;
        private System.Windows.Forms.DataGridView Slot2dataGridView4;
        private System.Windows.Forms.TabPage Slot3Page4;
        private System.Windows.Forms.DataGridView Slot3dataGridView4;
        private System.Windows.Forms.TabPage Slot4Page4;
        private System.Windows.Forms.DataGridView Slot4dataGridView4;
        private System.Windows.Forms.TabPage ScanInterval4TabPage;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.GroupBox AutoGain4GroupBox;
        private System.Windows.Forms.ComboBox AutoGainUseSpeed4ComboBox;
        private System.Windows.Forms.Label AutoGainUseSpeed4Label;
        private System.Windows.Forms.GroupBox DataDisplayMode4GroupBox;
        private System.Windows.Forms.RadioButton DataDisplayMode2RadioButton4;
        private System.Windows.Forms.RadioButton DataDisplayMode1RadioButton4;
        private System.Windows.Forms.GroupBox GraphDisplayMode4GroupBox;
        private System.Windows.Forms.NumericUpDown GraphRecentBufferSize4NumericUpDown;
        private System.Windows.Forms.Label BufferSize4Label;
        private System.Windows.Forms.RadioButton GraphRecentRadio4Button;
        private System.Windows.Forms.GroupBox LogFileName4GroupBox;
        private System.Windows.Forms.Button Directory4Button;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label LogOfRows4Label;
        private System.Windows.Forms.ComboBox LogOfRows4ComboBox;
        private System.Windows.Forms.RadioButton LogManualName4RadioButton;
        private System.Windows.Forms.RadioButton LogTimeName4RadioButton;
        private System.Windows.Forms.RadioButton LogCountName4RadioButton;
        private System.Windows.Forms.TextBox SaveFileName4TextBox;
        private System.Windows.Forms.GroupBox ScanEnd4GroupBox;
        private System.Windows.Forms.DateTimePicker ScanEnd4DateTimePicker;
        private System.Windows.Forms.RadioButton ScanEndAtTime4RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtManual4RadioButton;
        private System.Windows.Forms.Label ScanEndDurationSec4Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationSec4NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationMin4Label;
        private System.Windows.Forms.NumericUpDown ScanEndDurationMin4NumericUpDown;
        private System.Windows.Forms.Label ScanEndDurationHour4Label;
        private System.Windows.Forms.NumericUpDown ScanEndInterver4NumericUpDown;
        private System.Windows.Forms.NumericUpDown ScanEndDurationHour4NumericUpDown;
        private System.Windows.Forms.RadioButton ScanEndDuration4RadioButton;
        private System.Windows.Forms.RadioButton ScanEndAtInterval4RadioButton;
        private System.Windows.Forms.GroupBox ScanStart4GroupBox;
        private System.Windows.Forms.GroupBox Interval4GroupBox;
        private System.Windows.Forms.Label ScanIntervalms4Label;
        private System.Windows.Forms.NumericUpDown LogIntervalms4NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalSec4Label;
        private System.Windows.Forms.NumericUpDown LogIntervalSec4NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalMin4Label;
        private System.Windows.Forms.NumericUpDown LogIntervalMin4NumericUpDown;
        private System.Windows.Forms.Label ScanIntervalHour4Label;
        private System.Windows.Forms.NumericUpDown LogIntervalHour4NumericUpDown;
        private System.Windows.Forms.ComboBox ScanStartAlarm4ComboBox;
        private System.Windows.Forms.RadioButton ScanStartAtAlarm4RadioButton;
        private System.Windows.Forms.DateTimePicker ScanStart4DateTimePicker;
        private System.Windows.Forms.RadioButton ScanStartAtExtTrigger4RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtTime4RadioButton;
        private System.Windows.Forms.RadioButton ScanStartAtIMM4RadioButton;
        private System.Windows.Forms.TabPage ScanData4TabPage;
        private System.Windows.Forms.DataGridView ScanData4dataGridView;
        private System.Windows.Forms.TabPage ScanDataGraph4TabPage;
        private System.Windows.Forms.TabControl Graph4TabControl;
        private System.Windows.Forms.TabPage TrendChart4TabPage;
        private System.Windows.Forms.GroupBox TrendChartCapture4GroupBox;
        private System.Windows.Forms.Button TrendChartCapture4Button;
        private System.Windows.Forms.GroupBox OpenFileGroupBox4;
        private System.Windows.Forms.Label LogTotalCHValueLabel4;
        private System.Windows.Forms.Label LogTotalCHLabel4;
        private System.Windows.Forms.Label LogTotalCountLabel4;
        private System.Windows.Forms.Label LogTotalLabel4;
        private System.Windows.Forms.Button LogOpenCurrentFileButton4;
        private System.Windows.Forms.Button LogOpenFileButton4;
        private System.Windows.Forms.Label OpenFileNameLabel4;
        private System.Windows.Forms.Label FileNamelabel4;
        private System.Windows.Forms.ToolStrip LogViewToolStrip4;
        private System.Windows.Forms.ToolStripButton LogOpenFileToolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumberToolStripComboBox4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        private System.Windows.Forms.ToolStripButton LogViewFirstPageToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewPrevPageToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewNextPageToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewLastPageToolStripButton4;
        private System.Windows.Forms.ToolStripLabel LogViewPageToolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
        private System.Windows.Forms.ToolStripTextBox LogViewPageToolStripTextBox4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel22;
        private System.Windows.Forms.ToolStripLabel LogTotalPageToolStripLabel4;
        private System.Windows.Forms.Panel GraphView4ToolPanel;
        private System.Windows.Forms.ComboBox SecCursorChannel4ComboBox;
        private System.Windows.Forms.ComboBox PriCursorChannel4ComboBox;
        private System.Windows.Forms.ToolStrip GraphView4ToolStrip;
        private System.Windows.Forms.ToolStripButton PriXCursor4ToolStripButton;
        private System.Windows.Forms.ToolStripButton SecXCursor4ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        private System.Windows.Forms.ToolStripButton PanX4ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomX4ToolStripButton;
        private System.Windows.Forms.ToolStripButton ZoomOut4ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
        private System.Windows.Forms.TextBox SecCursorValue4TextBox;
        private System.Windows.Forms.Label PriCursorValue4Label;
        private System.Windows.Forms.TextBox PriCursorValue4TextBox;
        private System.Windows.Forms.Label SecCursorValue4Label;
        private System.Windows.Forms.GroupBox GraphYScale4GroupBox;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.CheckBox GraphPriYScaleAuto4CheckBox;
        private System.Windows.Forms.Label GraphPriYScaleHigh4Label;
        private System.Windows.Forms.TextBox GraphPriYScaleHighScale4TextBox;
        private System.Windows.Forms.Label GraphPriYScaleLow4Label;
        private System.Windows.Forms.TextBox GraphPriYScaleLowScale4TextBox;
        private System.Windows.Forms.GroupBox GraphXScale4GroupBox;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.CheckBox GraphPriXScaleAuto4CheckBox;
        private System.Windows.Forms.Label GraphXScaleHigh4Label;
        private System.Windows.Forms.Label GraphXScaleLow4Label;
        private System.Windows.Forms.TextBox GraphXScaleHighScale4TextBox;
        private System.Windows.Forms.TextBox GraphXScaleLowScale4TextBox;
        private System.Windows.Forms.GroupBox TrendChartOption4GroupBox;
        private System.Windows.Forms.Button Channels4Button;
        /// <summary>
        /// Group 4's trend graph uses xAxis6 and yAxis7 with cursors X4Cursor1 and X4Cursor2.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.WaveformGraph waveformGraph4;
        private NationalInstruments.UI.XYCursor X4Cursor1;
        private NationalInstruments.UI.WaveformPlot waveformPlot4;
        private NationalInstruments.UI.XAxis xAxis6;
        private NationalInstruments.UI.YAxis yAxis7;
        private NationalInstruments.UI.XYCursor X4Cursor2;
        private System.Windows.Forms.TabPage Histogram4TabPage;
        private System.Windows.Forms.GroupBox OpenFile1GroupBox4;
        private System.Windows.Forms.Label LogTotal1Label4;
        private System.Windows.Forms.Label LogTotalCHValue1Label4;
        private System.Windows.Forms.Label LogTotalCount1Label4;
        private System.Windows.Forms.Label LogTotalCH1Label4;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Button LogOpenCurrentFile1Button4;
        private System.Windows.Forms.Button LogOpenFile1Button4;
        private System.Windows.Forms.Label OpenFileName1Label4;
        private System.Windows.Forms.Label FileName1label4;
        private System.Windows.Forms.ToolStrip toolStrip12;
        private System.Windows.Forms.ToolStripButton LogOpenFile1ToolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripComboBox LogViewPageMaxNumber1ToolStripComboBox4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
        private System.Windows.Forms.ToolStripButton LogViewFirstPage1ToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewPrevPage1ToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewNextPage1ToolStripButton4;
        private System.Windows.Forms.ToolStripButton LogViewLastPage1ToolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
        private System.Windows.Forms.ToolStripLabel LogViewPage1ToolStripLabel4;
        private System.Windows.Forms.ToolStripTextBox LogViewPage1ToolStripTextBox4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel25;
        private System.Windows.Forms.ToolStripLabel LogTotalPage1ToolStripLabel4;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.TextBox HisTotalCount4TextBox;
        private System.Windows.Forms.Label HisTotalCount4Label;
        private System.Windows.Forms.TextBox HisPriCursorClass4TextBox;
        private System.Windows.Forms.Label HisPriCursorClass4Label;
        private System.Windows.Forms.Label HisPriCursorValue4Label;
        private System.Windows.Forms.TextBox HisPriCursorValue4TextBox;
        private System.Windows.Forms.ToolStrip HistogramView4ToolStrip;
        private System.Windows.Forms.ToolStripButton HisPriXCursor4ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
        private System.Windows.Forms.ToolStripButton HisPanX4ToolStripButton;
        private System.Windows.Forms.ToolStripButton HisZoomX4ToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator44;
        private System.Windows.Forms.ToolStripButton HisZoomOut4ToolStripButton;
        private System.Windows.Forms.GroupBox HistogramBins4GroupBox;
        private System.Windows.Forms.Label HistogramBins4Label;
        private System.Windows.Forms.NumericUpDown HistogramBins4NumericUpDown;
        private System.Windows.Forms.GroupBox Histogram4GroupBox;
        private System.Windows.Forms.CheckBox HistogramEnable4CheckBox;
        private System.Windows.Forms.Label HistogramChannel4Label;
        private System.Windows.Forms.ComboBox HistogramChannel4ComboBox;
        /// <summary>
        /// Group 4's histogram scatter graph, with HistogramXAxis4 and yAxis8.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.ScatterGraph scatterGraph4;
        private NationalInstruments.UI.XYCursor HisX4Cursor1;
        private NationalInstruments.UI.ScatterPlot HistogramScatterPlot4;
        private NationalInstruments.UI.XAxis HistogramXAxis4;
        private NationalInstruments.UI.YAxis yAxis8;
        /// <summary>
        /// One more tool strip button and separator, declared after the four groups. Like the start
        /// and stop buttons, it raises Click only while Enabled is true.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripMultiControlButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator45;
        /// <summary>
        /// Three more UI timers. All eight share the one UI thread, so their Tick handlers run one
        /// after another, never at the same time, and a slow handler delays the others' ticks.
        /// </summary>
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer timer7;
        private System.Windows.Forms.ToolStripStatusLabel SwitchInstrumenttoolStripStatusLabel;
        /// <summary>
        /// Monitor boxes for groups 1 to 4: a text box, a channel combo and a data box per group;
        /// group 1's channel combo and data box are declared earlier. A ToolStripTextBox hosts a
        /// TextBox control, so setting its Text from another thread falls under the same rule as
        /// the grids.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox Monitor1toolStripTextBox;
        private System.Windows.Forms.ToolStripTextBox Monitor2toolStripTextBox;
        private System.Windows.Forms.ToolStripComboBox Monitor2ChanneltoolStripComboBox;
        private System.Windows.Forms.ToolStripTextBox Monitor2DatatoolStripTextBox;
        private System.Windows.Forms.ToolStripTextBox Monitor3toolStripTextBox;
        private System.Windows.Forms.ToolStripComboBox Monitor3ChanneltoolStripComboBox;
        private System.Windows.Forms.ToolStripTextBox Monitor3DatatoolStripTextBox;
        private System.Windows.Forms.ToolStripTextBox Monitor4toolStripTextBox;
        private System.Windows.Forms.ToolStripComboBox Monitor4ChanneltoolStripComboBox;
        private System.Windows.Forms.ToolStripTextBox Monitor4DatatoolStripTextBox;
        /// <summary>
        /// A timer left Enabled keeps raising Tick until it is stopped or disposed. Setting
        /// Interval below 1 throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer timer8;
    }
}
