/*
 * Builds the main form's working state before and after the designer layout is created, and
 * provides a blocking wait helper. The constructor first allocates the data holders: per-group
 * DataTable and DateTime arrays, BindingSource objects, unconfigured grid column objects, lookup
 * string tables and zero-filled graph buffers. Most per-group arrays have four entries, one per
 * index 0 to 3. It then calls InitializeComponent, which creates the grid controls, and only after
 * that turns on double buffering for the form and for 20 grids through reflection. delay spins on
 * the UI thread for a given number of milliseconds while still pumping window messages.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Security.Principal;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using System.Diagnostics;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HPSF;
using NPOI.SS.Util;
using NPOI.XSSF.Util;
using NPOI.SS.Formula;
using NPOI.SS.Formula.Eval;
using NPOI.Util;
using NPOI.HSSF.Extractor;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {//創建 Form1 類別，這是主程式（GUI 主視窗 + 所有邏輯處理的地方）
        //====================== Initialize ======================
        public Form1()
        {//建構子（初始化物件用）
            //以下為類別成員陣列 Array 和 LIST 的初始化
            ScanSlot1Table = new DataTable[4];
            // Like ScanSlot1Table above, each `new DataTable[4]` creates an array of four null
            // references, not four tables, so each element must be assigned a real DataTable
            // before anything reads rows or columns from it.
            ScanSlot2Table = new DataTable[4];
            ScanSlot3Table = new DataTable[4];
            ScanSlot4Table = new DataTable[4];
            ScanDataTable = new DataTable[4];
            ScanDataSaveTable = new DataTable[4];
            // Unlike the DataTable arrays, these 20 BindingSource objects are real, empty
            // instances; they have no DataSource yet, so a grid bound to one shows nothing until a
            // table is attached.
            ScanSlot1TableSource1 = new BindingSource();
            ScanSlot1TableSource2 = new BindingSource();
            ScanSlot1TableSource3 = new BindingSource();
            ScanSlot1TableSource4 = new BindingSource();
            ScanSlot2TableSource1 = new BindingSource();
            ScanSlot2TableSource2 = new BindingSource();
            ScanSlot2TableSource3 = new BindingSource();
            ScanSlot2TableSource4 = new BindingSource();
            ScanSlot3TableSource1 = new BindingSource();
            ScanSlot3TableSource2 = new BindingSource();
            ScanSlot3TableSource3 = new BindingSource();
            ScanSlot3TableSource4 = new BindingSource();
            ScanSlot4TableSource1 = new BindingSource();
            ScanSlot4TableSource2 = new BindingSource();
            ScanSlot4TableSource3 = new BindingSource();
            ScanSlot4TableSource4 = new BindingSource();
            ScanDataTableSource1 = new BindingSource();
            ScanDataTableSource2 = new BindingSource();
            ScanDataTableSource3 = new BindingSource();
            ScanDataTableSource4 = new BindingSource();
            // These function-table arrays also start as four null elements each, one per index 0
            // to 3, and need their tables created elsewhere before use.
            ScanSlot1FunctionTable = new DataTable[4];
            ScanSlot2FunctionTable = new DataTable[4];
            ScanSlot3FunctionTable = new DataTable[4];
            ScanSlot4FunctionTable = new DataTable[4];
            ScanSlot1FunctionNoOHM4Table = new DataTable[4];
            ScanSlot2FunctionNoOHM4Table = new DataTable[4];
            ScanSlot3FunctionNoOHM4Table = new DataTable[4];
            ScanSlot4FunctionNoOHM4Table = new DataTable[4];
            ScanSlot1Function_CurrentTable = new DataTable[4];
            ScanSlot2Function_CurrentTable = new DataTable[4];
            ScanSlot3Function_CurrentTable = new DataTable[4];
            ScanSlot4Function_CurrentTable = new DataTable[4];
            // These range, speed and alarm lookups are single real DataTable instances with no
            // columns or rows yet, unlike the arrays above that hold only null slots.
            ScanDCVRangeTable = new DataTable();
            ScanACVRangeTable = new DataTable();
            ScanOHMRangeTable = new DataTable();
            ScanNONERangeTable = new DataTable();
            ScanDCIRangeTable = new DataTable();
            ScanACIRangeTable = new DataTable();
            ScanCAPRangeTable = new DataTable();
            ScanDCSpeedTable = new DataTable();
            ScanACSpeedTable = new DataTable();
            ScanFREQSpeedTable = new DataTable();
            ScanNONESpeedTable = new DataTable();
            ScanAlarmModeTable = new DataTable();
            ScanAlarmOutTable = new DataTable();

            //以下為創建DataGridView中的ComboBox並初始化,之後對ComboBox數值做更改時勿直接指定 DataGridViewComboBoxCell.Value
            //因為DataGridViewComboBoxColumn會因為設為pre populated而不再identifiy,導致要等到ComboBox選單被點擊時才會由ValueMember抓取相對應的DisplayMember
            //在 C# 裡，一個物件要能正常運作，必須要被實體化（instantiated）——也就是透過 new 或其他方式建立出物件
            ScanSlot1FunctionComboBox1 = new ScanComboBoxColumn();
            // Each ScanComboBoxColumn is only constructed here; none gets a data source, a header
            // or a place in a grid within this constructor.
            ScanSlot1FunctionComboBox2 = new ScanComboBoxColumn();
            ScanSlot1FunctionComboBox3 = new ScanComboBoxColumn();
            ScanSlot1FunctionComboBox4 = new ScanComboBoxColumn();
            ScanSlot2FunctionComboBox1 = new ScanComboBoxColumn();
            ScanSlot2FunctionComboBox2 = new ScanComboBoxColumn();
            ScanSlot2FunctionComboBox3 = new ScanComboBoxColumn();
            ScanSlot2FunctionComboBox4 = new ScanComboBoxColumn();
            ScanSlot3FunctionComboBox1 = new ScanComboBoxColumn();
            ScanSlot3FunctionComboBox2 = new ScanComboBoxColumn();
            ScanSlot3FunctionComboBox3 = new ScanComboBoxColumn();
            ScanSlot3FunctionComboBox4 = new ScanComboBoxColumn();
            ScanSlot4FunctionComboBox1 = new ScanComboBoxColumn();
            ScanSlot4FunctionComboBox2 = new ScanComboBoxColumn();
            ScanSlot4FunctionComboBox3 = new ScanComboBoxColumn();
            ScanSlot4FunctionComboBox4 = new ScanComboBoxColumn();

            // Range columns follow the same Slot×index layout: 4 slots times 4 columns gives 16
            // objects, matching the function columns above.
            ScanSlot1RangeComboBox1 = new ScanComboBoxColumn();
            ScanSlot1RangeComboBox2 = new ScanComboBoxColumn();
            ScanSlot1RangeComboBox3 = new ScanComboBoxColumn();
            ScanSlot1RangeComboBox4 = new ScanComboBoxColumn();
            ScanSlot2RangeComboBox1 = new ScanComboBoxColumn();
            ScanSlot2RangeComboBox2 = new ScanComboBoxColumn();
            ScanSlot2RangeComboBox3 = new ScanComboBoxColumn();
            ScanSlot2RangeComboBox4 = new ScanComboBoxColumn();
            ScanSlot3RangeComboBox1 = new ScanComboBoxColumn();
            ScanSlot3RangeComboBox2 = new ScanComboBoxColumn();
            ScanSlot3RangeComboBox3 = new ScanComboBoxColumn();
            ScanSlot3RangeComboBox4 = new ScanComboBoxColumn();
            ScanSlot4RangeComboBox1 = new ScanComboBoxColumn();
            ScanSlot4RangeComboBox2 = new ScanComboBoxColumn();
            ScanSlot4RangeComboBox3 = new ScanComboBoxColumn();
            ScanSlot4RangeComboBox4 = new ScanComboBoxColumn();

            // Speed columns, again 16 objects, one for each slot and index pair.
            ScanSlot1SpeedComboBox1 = new ScanComboBoxColumn();
            ScanSlot1SpeedComboBox2 = new ScanComboBoxColumn();
            ScanSlot1SpeedComboBox3 = new ScanComboBoxColumn();
            ScanSlot1SpeedComboBox4 = new ScanComboBoxColumn();
            ScanSlot2SpeedComboBox1 = new ScanComboBoxColumn();
            ScanSlot2SpeedComboBox2 = new ScanComboBoxColumn();
            ScanSlot2SpeedComboBox3 = new ScanComboBoxColumn();
            ScanSlot2SpeedComboBox4 = new ScanComboBoxColumn();
            ScanSlot3SpeedComboBox1 = new ScanComboBoxColumn();
            ScanSlot3SpeedComboBox2 = new ScanComboBoxColumn();
            ScanSlot3SpeedComboBox3 = new ScanComboBoxColumn();
            ScanSlot3SpeedComboBox4 = new ScanComboBoxColumn();
            ScanSlot4SpeedComboBox1 = new ScanComboBoxColumn();
            ScanSlot4SpeedComboBox2 = new ScanComboBoxColumn();
            ScanSlot4SpeedComboBox3 = new ScanComboBoxColumn();
            ScanSlot4SpeedComboBox4 = new ScanComboBoxColumn();

            // Alarm-mode columns, 16 objects in the same slot and index order.
            ScanSlot1AlarmModeComboBox1 = new ScanComboBoxColumn();
            ScanSlot1AlarmModeComboBox2 = new ScanComboBoxColumn();
            ScanSlot1AlarmModeComboBox3 = new ScanComboBoxColumn();
            ScanSlot1AlarmModeComboBox4 = new ScanComboBoxColumn();
            ScanSlot2AlarmModeComboBox1 = new ScanComboBoxColumn();
            ScanSlot2AlarmModeComboBox2 = new ScanComboBoxColumn();
            ScanSlot2AlarmModeComboBox3 = new ScanComboBoxColumn();
            ScanSlot2AlarmModeComboBox4 = new ScanComboBoxColumn();
            ScanSlot3AlarmModeComboBox1 = new ScanComboBoxColumn();
            ScanSlot3AlarmModeComboBox2 = new ScanComboBoxColumn();
            ScanSlot3AlarmModeComboBox3 = new ScanComboBoxColumn();
            ScanSlot3AlarmModeComboBox4 = new ScanComboBoxColumn();
            ScanSlot4AlarmModeComboBox1 = new ScanComboBoxColumn();
            ScanSlot4AlarmModeComboBox2 = new ScanComboBoxColumn();
            ScanSlot4AlarmModeComboBox3 = new ScanComboBoxColumn();
            ScanSlot4AlarmModeComboBox4 = new ScanComboBoxColumn();

            // Alarm-output columns, 16 objects; with the four groups above this gives 80 combo-box
            // columns in total.
            ScanSlot1AlarmOutComboBox1 = new ScanComboBoxColumn();
            ScanSlot1AlarmOutComboBox2 = new ScanComboBoxColumn();
            ScanSlot1AlarmOutComboBox3 = new ScanComboBoxColumn();
            ScanSlot1AlarmOutComboBox4 = new ScanComboBoxColumn();
            ScanSlot2AlarmOutComboBox1 = new ScanComboBoxColumn();
            ScanSlot2AlarmOutComboBox2 = new ScanComboBoxColumn();
            ScanSlot2AlarmOutComboBox3 = new ScanComboBoxColumn();
            ScanSlot2AlarmOutComboBox4 = new ScanComboBoxColumn();
            ScanSlot3AlarmOutComboBox1 = new ScanComboBoxColumn();
            ScanSlot3AlarmOutComboBox2 = new ScanComboBoxColumn();
            ScanSlot3AlarmOutComboBox3 = new ScanComboBoxColumn();
            ScanSlot3AlarmOutComboBox4 = new ScanComboBoxColumn();
            ScanSlot4AlarmOutComboBox1 = new ScanComboBoxColumn();
            ScanSlot4AlarmOutComboBox2 = new ScanComboBoxColumn();
            ScanSlot4AlarmOutComboBox3 = new ScanComboBoxColumn();
            ScanSlot4AlarmOutComboBox4 = new ScanComboBoxColumn();

            // Plain DataGridViewButtonColumn objects, not ScanComboBoxColumn, are created for the
            // "MeasureMore" set; like the combo columns, they get no text, handler or grid here.
            ScanSlot1MeasureMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot1MeasureMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot1MeasureMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot1MeasureMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot2MeasureMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot2MeasureMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot2MeasureMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot2MeasureMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot3MeasureMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot3MeasureMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot3MeasureMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot3MeasureMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot4MeasureMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot4MeasureMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot4MeasureMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot4MeasureMoreButton4 = new DataGridViewButtonColumn();
            // The "AlarmMore" button set mirrors the MeasureMore set, giving 32 button columns
            // across both sets.
            ScanSlot1AlarmMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot1AlarmMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot1AlarmMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot1AlarmMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot2AlarmMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot2AlarmMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot2AlarmMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot2AlarmMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot3AlarmMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot3AlarmMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot3AlarmMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot3AlarmMoreButton4 = new DataGridViewButtonColumn();
            ScanSlot4AlarmMoreButton1 = new DataGridViewButtonColumn();
            ScanSlot4AlarmMoreButton2 = new DataGridViewButtonColumn();
            ScanSlot4AlarmMoreButton3 = new DataGridViewButtonColumn();
            ScanSlot4AlarmMoreButton4 = new DataGridViewButtonColumn();

            // Index-aligned with ScanSlotCardLabel below, both with 9 entries and index 0 as
            // "NONE"; indexes 1 and 5 both hold "Relay MUX Channel", so a channel label cannot be
            // turned back into a single card index.
            ScanSlotChannelLabel = new string[9] { "NONE", "Relay MUX Channel", "Matrix Relay MUX Switch", "Solid-State MUX Channel", "HV_HA MUX Channel", "Relay MUX Channel", "Reed Relay MUX Channel", "GP Relay MUX Switch", "Computer Channel" };
            // All nine card labels are distinct, so a card label maps back to one index; the same
            // index selects the matching channel label above.
            ScanSlotCardLabel = new string[9] { "NONE", "20+2CH Relay MUX", "4x8 Matrix Relay MUX", "20CH Solid-State MUX", "8+2CH HV_HA MUX", "40CH Relay MUX", "16CH Reed Relay", "20CH GPSwitch", "Computer" };

            //創建不同的 CultureInfo 物件, 設定數字、日期、時間格式
            cultureTW = new CultureInfo("zh-TW");//書寫時 cultureTW 本身是唯讀參考，不會改變內容
            // CurrentCulture is read once here and the reference is kept, so a later change to the
            // thread culture is not reflected in this field.
            currentculture = CultureInfo.CurrentCulture;
            //創建Table的每一筆CELL的跟大資料邏輯相關的數據初始化
            MeasureTable = new DataTable[4];
            // MeasureTable and MeasureTableCol hold four null DataTable slots, while
            // MeasureTableSource is an array of four null BindingSource slots, not four instances
            // like the ScanSlot sources above.
            MeasureTableCol = new DataTable[4];
            MeasureTableSource = new BindingSource[4];
            //時刻
            CurrentTime = new DateTime[4];
            // All six timestamp arrays start with every element at default(DateTime), the same as
            // DateTime.MinValue, so any elapsed-time check against an element that has not yet
            // been set sees a very large interval.
            MeasureTime = new DateTime[4];
            ReadDataLastTime = new DateTime[4];
            DataDisplayBeforeTime = new DateTime[4];
            TrendChartDisplayBeforeTime = new DateTime[4];
            HistogramDisplayBeforeTime = new DateTime[4];
            //循跡掃描計時器參數
            DataDisplayInterval = new int[4] { 100, 100, 100, 100 };//100毫秒刷新一次
            // Each group keeps its own interval in milliseconds, so the data, trend chart and
            // histogram refresh rates can be changed per index without affecting the others.
            TrendChartDisplayInterval = new int[4] { 100, 100, 100, 100 };//100毫秒刷新一次
            HistogramDisplayInterval = new int[4] { 100, 100, 100, 100 };//100毫秒刷新一次
            //每次暫停時選中的欄位行號 也決定下次是否繼續顯示資料的起始位置
            DataSelectIndex = new int[4];
            //各個儀器開啟後顯示資料的第一個位置行號
            DataScrollingRowIndex = new int[4];
            //各個儀器開啟後顯示資料的第一個位置列號
            DataScrollingColumnIndex = new int[4];
            //設定格式化日期和時間
            DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
            // In .NET custom formats "/" and ":" are the culture's date and time separators, so
            // the text produced depends on the culture passed to ToString; "f" adds tenths of a
            // second and "fff" adds milliseconds.
            DateTimeFormat1 = "yyyy/MM/dd HH:mm:ss.f";
            DateTimeFormat2 = "yyyy/MM/dd HH:mm:ss.fff";
            DateTimeFormat3 = "MM/dd HH:mm:ss";
            // Date and time parts here are separated by literal commas, so a value formatted with
            // this pattern splits into six comma-separated fields, the last carrying seconds with
            // three decimal places.
            DateTimeFormat4 = "yyyy,MM,dd,HH,mm,ss.fff";
            TimeFormat = "HH:mm:ss";
            // TimeFormat1 is TimeFormat with milliseconds added, for time-of-day text without a
            // date.
            TimeFormat1 = "HH:mm:ss.fff";
            //寫入波形圖Plot陣列
            arrPlots1 = new WaveformPlot[1];
            //創建波形圖Plot陣列
            GraphDataBuffer1 = new double[100];
            //.Net 來源訊號緩衝區大小
            GraphDataBufferArraySize = 8192;
            //創建數據陣列2維(資料筆數, channel數), 資料點數和資料 channel數需取自預掃描csv檔的盲數及channel數
            //行的值要和每次ReadBufferedDataBulk + ChannelNumberAudit了以後的 GraphDataBufferArray_x_OutPtr 一樣, 才能避免access出了GraphDataBufferArray的上限
            GraphDataBufferArray1 = new double[1024, 140];
            // Each array is 1024 rows by 140 columns of zeros, and rows 0 to 1023 are the only
            // valid row indexes; the long In/Out pointers below must be cast to int and kept under
            // 1024 before they index these arrays.
            GraphDataBufferArray2 = new double[1024, 140];
            GraphDataBufferArray3 = new double[1024, 140];
            GraphDataBufferArray4 = new double[1024, 140];
            //創建數據陣列1維 (資料筆數)
            GraphDataBufferArrayBuffer1 = new double[140];
            // Each row buffer has 140 elements, the same width as one row of GraphDataBufferArray1
            // to 4, so one buffer holds exactly one row.
            GraphDataBufferArrayBuffer2 = new double[140];
            GraphDataBufferArrayBuffer3 = new double[140];
            GraphDataBufferArrayBuffer4 = new double[140];
            //SEND到Buffer行號初始化
            GraphDataBufferArray_InPtr = new long[4];
            //READ到Buffer行號初始化
            GraphDataBufferArray_OutPtr = new long[4];
            //Buffer資料量計數
            GraphDataBufferCount = new long[4];
            // InPtr, OutPtr and Count all start at zero for each of the four indexes, and each
            // flag starts false, so every buffer begins empty with both pointers at row 0.
            GraphDataBufferHandleFlag = new bool[4];
            //波形圖X軸資料陣列 1D
            GraphDataBufferArrayTimeSpan1 = new double[1024];
            // These time-axis arrays have the same 1024 length as the data arrays' rows, so a row
            // index that is valid there is valid here too.
            GraphDataBufferArrayTimeSpan2 = new double[1024];
            GraphDataBufferArrayTimeSpan3 = new double[1024];
            GraphDataBufferArrayTimeSpan4 = new double[1024];
            //.Net Waveform Graph資料時間刻度座標
            GraphDataBufferArrayTimeSpanSave = new double[4];
            //波形圖X軸資料陣列 1D
            GraphDataBufferArrayTime1 = new DateTime[1024];
            // The DateTime row arrays also have 1024 entries, all default(DateTime) until written.
            GraphDataBufferArrayTime2 = new DateTime[1024];
            GraphDataBufferArrayTime3 = new DateTime[1024];
            GraphDataBufferArrayTime4 = new DateTime[1024];
            //多通道波型圖循跡掃描起始時間
            ScanStartTime1 = new DateTime();
            // `new DateTime()` gives the default value, equal to DateTime.MinValue; these four
            // start times mean nothing until a scan sets them.
            ScanStartTime2 = new DateTime();
            ScanStartTime3 = new DateTime();
            ScanStartTime4 = new DateTime();
            //多通道波型圖X軸時刻矩陣行號
            waveformGraphCount = new long[4];
            //讀取的掃瞄計數
            ReadScanCountSave = new long[4];//循跡掃描的基準,前次間隔或本次間隔的 buffer 比較起來較大的掃描次數計數,就以其作為資料時間遞增的運算基準
            ReadScanCountMax = new long[4];//本次間隔掃描的最大瞬時次數, 在每次 ReadBufferedDataBulk 後由經過格式化陣列計算出來

            //儀器功能模式String名稱
            FunctionString = new string[14] { "OFF", "DCV", "ACV", "DCI", "ACI", "OHM", "OHM4", "FREQ", "PERIOD", "DIODE", "TEMP", "CAP", "STRAIN", "COMPUTER" };
            // FunctionString, FunctionCHTString, FunctionCHSString and FunctionLongString all have
            // 14 entries in the same order, so one function index selects the same mode in every
            // language; for example, index 6 is "OHM4", the four-wire resistance entry in each.
            FunctionCHTString = new string[14] { "無", "直流電壓", "交流電壓", "直流電流", "交流電流", "兩線電阻", "四線電阻", "頻率", "週期", "二極體", "溫度", "電容", "應變", "計算" };
            FunctionCHSString = new string[14] { "无", "直流电压", "交流电压", "直流电流", "交流电流", "两线电阻", "四线电阻", "频率", "周期", "二极管", "温度", "电容", "应变", "计算" };
            // The matrix on/off strings are index-aligned across the three languages: 0 is off and
            // 1 is on.
            MatrixFunctionString = new string[2] { "OFF", "ON" };
            MatrixFunctionCHTString = new string[2] { "關", "開" };
            MatrixFunctionCHSString = new string[2] { "关", "开" };
            // ComputerFunctionString also has 14 entries, but its order is a list of formulas, not
            // the function order above, so an index from FunctionString does not apply to it.
            ComputerFunctionString = new string[14] { "A+B", "A-B", "A*B", "A/B", "1/A", "A*A", "SQRT(A)", "AVG(List)", "MIN(List)", "MAX(List)", "SUM(List)", "SDEV(List)", "5TH Order(A)", "Rth(A,B)" };
            // Index 7 here is spelled "Frequery"; because this table shares its index order with
            // FunctionString, it must be edited in step with the other function tables.
            FunctionLongString = new string[14] { "OFF", "DC Voltage", "AC Voltage", "DC Current", "AC Current", "2W OHM", "4W OHM", "Frequery", "Period", "Diode", "Temperature", "Capacitance", "Strain", "Computer" };
            //儀器量測檔位String名稱
            DCVRangeString = new string[6] { "Auto", "100mV", "1V", "10V", "100V", "600V" };
            // Every range table puts "Auto" at index 0, so index 0 means automatic ranging for any
            // function, but the lengths differ: DCV and ACV have 6 entries, OHM 9, DCI 8, ACI 6,
            // CAP 7.
            ACVRangeString = new string[6] { "Auto", "100mV", "1V", "10V", "100V", "400V" };
            // Because the lengths differ, a range index that is valid for OHM, such as 8 ("1GΩ"),
            // is out of bounds for DCV and ACV; indexes must be checked against the table for the
            // current function.
            OHMRangeString = new string[9] { "Auto", "100Ω", "1kΩ", "10kΩ", "100kΩ", "1MΩ", "10MΩ", "100MΩ", "1GΩ" };
            DCIRangeString = new string[8] { "Auto", "1μA", "10μA", "100μA", "1mA", "10mA", "100mA", "2A" };
            ACIRangeString = new string[6] { "Auto", "100μA", "1mA", "10mA", "100mA", "2A" };
            CAPRangeString = new string[7] { "Auto", "1nF", "10nF", "100nF", "1μF", "10μF", "100μF" };
            //儀器量測取樣速度String名稱
            DCSpeedString = new string[12] { "5/s", "20/s", "60/s", "100/s", "400/s", "1.2k/s", "2.4k/s", "4.8k/s", "7.2k/s", "14.4k/s", "19.2k/s", "38.4k/s" };
            // The speed tables have no "Auto" entry and their sizes differ (DC 12, AC 3, FREQ 4),
            // so a DC speed index above 2 is out of range for the AC table.
            ACSpeedString = new string[3] { "1/s(>3Hz)", "5/s(>20Hz)", "50/s(>200Hz)" };
            FREQSpeedString = new string[4] { "1s", "100ms", "10ms", "1ms" };
            //儀器警報模式String名稱
            AlarmModeString = new string[4] { "OFF", "Low+High", "High", "Low" };
            // The alarm-mode tables are index-aligned across languages, with index 0 as off in
            // each; index 1 combines the low and high modes of indexes 3 and 2.
            AlarmModeCHTString = new string[4] { "關", "低+高", "高", "低" };
            AlarmModeCHSString = new string[4] { "关", "低+高", "高", "低" };
            //儀器警報結果輸出資料String名稱
            AlarmOutString = new string[4] { "Alarm1", "Alarm2", "Alarm3", "Alarm4" };
            // The alarm-output names are four index-aligned entries per language, indexes 0 to 3.
            AlarmOutCHTString = new string[4] { "警報1", "警報2", "警報3", "警報4" };
            AlarmOutCHSString = new string[4] { "警报1", "警报2", "警报3", "警报4" };

            // The grid controls used below are created inside InitializeComponent, so the
            // reflection calls must follow it; moved earlier, the grid fields would still be null
            // and InvokeMember would throw.
            InitializeComponent();
            // A ComponentResourceManager for the Form1 type is passed together with the form
            // itself; that call also needs the controls InitializeComponent has just created.
            KeepToolStripTextBoxSizes(this, new System.ComponentModel.ComponentResourceManager(typeof(Form1)));
            //防止因高速刷新導致畫面閃爍得作法
            this.DoubleBuffered = true;
            // DataGridView.DoubleBuffered is a protected property, so it is set by reflection with
            // NonPublic | Instance | SetProperty; the form's own DoubleBuffered setting does not
            // carry over to child controls, which is why every grid is set one by one.
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot1dataGridView1, new object[] { true });//雙緩衝可以減少每次的資料刷新，DataGridView畫面所產生的閃爍問題
            // The same reflection call repeats for each grid; all four slots have four grids each,
            // giving 16 slot grids before the four ScanData grids.
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot1dataGridView2, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot1dataGridView3, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot1dataGridView4, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot2dataGridView1, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot2dataGridView2, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot2dataGridView3, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot2dataGridView4, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot3dataGridView1, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot3dataGridView2, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot3dataGridView3, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot3dataGridView4, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot4dataGridView1, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot4dataGridView2, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot4dataGridView3, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.Slot4dataGridView4, new object[] { true });
            // The four ScanData grids get the same treatment, for 20 double-buffered grids in
            // total; a grid added in the designer later needs its own call here to stop it
            // flickering.
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.ScanData1dataGridView, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.ScanData2dataGridView, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.ScanData3dataGridView, new object[] { true });
            typeof(DataGridView).InvokeMember(
               "DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
               System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
               this.ScanData4dataGridView, new object[] { true });
        }


        /// <summary>
        /// Blocks the caller for at least delay_ms milliseconds while keeping the window
        /// responsive; for example delay(500) keeps looping until 500 ms or more have passed on the
        /// clock.
        /// </summary>
        public void delay(int delay_ms)
        {
            // The start time is read once; each loop pass measures elapsed wall-clock time against
            // it.
            DateTime dt1 = DateTime.Now;
            // With delay_ms at zero or below, the condition is false on the first check, so the
            // method returns at once without processing any messages.
            while (DateTime.Now.Subtract(dt1).TotalMilliseconds < delay_ms)
            {
                // DoEvents runs queued window messages on each pass, so clicks, timers and other
                // handlers can run before delay returns; callers should not assume form state is
                // unchanged across the call, and the loop keeps a CPU core busy for the whole
                // wait.
                Application.DoEvents();
            }
        }
    }
}
