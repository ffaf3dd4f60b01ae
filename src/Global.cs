/*
 * Holds the program's shared state as static fields of one class, along with named integer codes
 * as constants and enums; there are no methods, so forms and workers read and write these fields
 * directly. Nearly every per-instrument value is an array of four indexed 0 to 3, the same
 * numbering as EnumInstrument. Per-channel tables add a second dimension of 140, or per-slot
 * widths of 40 and 20. The initializers set the starting state: each instrument begins
 * disconnected and stopped, with preset intervals, buffer sizes and file names. The first access
 * to any static field runs these initializers in declaration order, which also builds the eight
 * stopwatches and the four ThreadWorker objects.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using NationalInstruments.VisaNS;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Configuration;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// A container type only. Every member except dBmValue is static or constant, so no instance is
    /// needed to reach it. Static fields without an initializer start zeroed: numbers at 0, bools
    /// at false, and references such as fonts, strings, readers and writers at null.
    /// </summary>
    public class Global
    {
        //----- Font
        public static Font myFont;
        /// <summary>
        /// None of the font fields has an initializer, so each stays null until it is assigned, and
        /// using one before then throws NullReferenceException. Font is IDisposable, and this class
        /// never disposes a font it holds when the field is replaced.
        /// </summary>
        public static Font myFontArial_9;
        public static Font myFontArial_9_75;
        public static Font myFontArial_10;
        public static Font myFontArialN_9_75;
        public static Font myFontArialN_11_25;
        public static Font myFontCHT_9;
        public static Font myFontCHT_9_75;
        public static Font myFontCHT_10;
        public static Font myFontCHT_11_25;
        public static Font myFontCHS_9;
        public static Font myFontCHS_9_75;
        public static Font myFontCHS_10;
        public static Font myFontCHS_11_25;

        //----- Interface
        public static string[] ResourceNameStringArray = new string[4]; 
        /// <summary>
        /// These arrays have one entry per instrument, index 0 for the first. String entries start
        /// null, so a name that was never filled has to be checked with string.IsNullOrEmpty or a
        /// null test before use.
        /// </summary>
        public static string[] ResourceNameIDNStringArray = new string[4];
        public static string[] ResourceNameSerialStringArray = new string[4];
        public static string[] ResourceAliasNameStringArray = new string[4];
        public static string[] ResourceName = new string[4];
        /// <summary>
        /// Starts at -1 instead of the default 0, so an instrument with no chosen resource can be
        /// told apart from one whose choice is the first entry at index 0.
        /// </summary>
        public static int[] ResourceNameIndex = new int[4] { -1, -1, -1, -1 };
        /// <summary>
        /// The real and demo readiness flags are separate arrays, both starting false. Setting one
        /// leaves the other as it was.
        /// </summary>
        public static bool[] ResourceNameOk = new bool[4];
        public static bool[] DemoResourceNameOk = new bool[4];

        /// <summary>
        /// The auto-search fields follow the same per-instrument shape as the resource arrays
        /// above. The exception is InterfaceAutoResourceCheckName and
        /// InterfaceAutoResourceCheckNameIndex, which are single values shared by all four
        /// instruments.
        /// </summary>
        public static string[] InterfaceAutoResourceNameIDNString = new string[4];
        public static string[] InterfaceAutoResourceNameSerialString = new string[4];
        public static string InterfaceAutoResourceCheckName = null;
        public static string[] InterfaceAutoResourceName = new string[4];
        public static int InterfaceAutoResourceCheckNameIndex = 0;
        public static int[] InterfaceAutoResourceNameIndex = new int[4];

        /// <summary>
        /// A single counter shared by all instruments, not an array, starting at 0.
        /// </summary>
        public static int InterfaceAutoResourceOkCount = 0;

        /// <summary>
        /// Both arrays start filled with text for every instrument, so a display that reads them
        /// before any connection shows that text instead of null.
        /// </summary>
        public static string[] LastSystemError = new string[4] { "No Error", "No Error", "No Error", "No Error" };
        public static string[] ConnectStatus = new string[4] { "DisConnect", "DisConnect", "DisConnect", "DisConnect" };
        
        // UART ,RCON(Moxa Server)
        public static string[] InterfaceTypeString = new string[4];
        /// <summary>
        /// Like the resource flags, the real and demo tab arrays are independent and start false.
        /// InstrumentTabSetupFlag is a single flag for the whole program.
        /// </summary>
        public static bool[] InterfaceTabControl = new bool[4];
        public static bool[] DemoInterfaceTabControl = new bool[4];
        public static bool InstrumentTabSetupFlag = false;
        public static bool[] InstrumentTabEnableFlag = new bool[4] ;

        /// <summary>
        /// This is the only instance field in the class. It belongs to each Global object, so
        /// static code can reach it only through an instance, and each instance gets its own copy
        /// of the 21 values, stored in ascending order.
        /// </summary>
        public int[] dBmValue = new int[21]{2, 4, 8, 16, 50, 75, 93, 110, 124, 125, 135, 150, 250, 300, 500, 600, 800, 900, 1000, 1200, 8000 };

        /// <summary>
        /// The two timeouts start at the same value but are separate fields, so changing one does
        /// not change the other.
        /// </summary>
        public static int VisaTimeOut = 500;
        public static int VisaSetupTimeOut = 500;
        public static bool VisaDeviceClearFlag = true;

        /// <summary>
        /// The baud rate and TxEol are single values shared by every instrument, not per-instrument
        /// arrays.
        /// </summary>
        public static int UARTBaudRate = 115200;
        public static int TxEol = 0;

        /// <summary>
        /// VisaErrorFlag is one flag for the program, while the timeout and other-error counters
        /// are kept per instrument and start at 0.
        /// </summary>
        public static bool VisaErrorFlag = false;
        public static int[] VisaTimeoutErrorCount = new int[4];
        public static int[] VisaOtherErrorCount = new int[4];

        /// <summary>
        /// Two parallel identification strings per instrument, both null until filled.
        /// </summary>
        public static string[] IDNString = new string[4];
        public static string[] IDNString1 = new string[4];

        /// <summary>
        /// Holds three model strings. Loops over it should use its Length so that adding an entry
        /// needs no other change.
        /// </summary>
        public static string[] AutoSearchModel = new string[] { "DAQ-96", "DAQ-796", "DAQ3120" };

        /// <summary>
        /// DebugDetectClickCount is a plain int starting at 0, shared across all instruments.
        /// </summary>
        public static int DebugDetectClickCount = 0;
        public static bool DebugChangeFlag = false;
        public static bool StatusBarDebugDisplayFlag = false;

        /// <summary>
        /// These two flags cover all instruments together, while the arrays below hold the
        /// last-used name, identification and match index separately for each instrument.
        /// </summary>
        public static bool InstrumentLastParameterFlag = false;
        public static bool InstrumentLastNameAllOk = false;

        public static string[] InstrumentLastNameString = new string[4];
        public static string[] InstrumentLastIDNString = new string[4];
        public static bool[] InstrumentLastNameOk = new bool[4];
        public static int[] InstrumentLastNameOkIndex = new int[4];
        /// <summary>
        /// A single count starting at 0. It is not bounded here by the four entries of the arrays
        /// above.
        /// </summary>
        public static int InstrumentLastCount = 0;

        /// <summary>
        /// Both menu flags start true, so both menus begin enabled until code clears the flag.
        /// </summary>
        public static bool PreLoadMenuEnableFlag = true;
        public static bool LanguareMenuEnableFlag = true;

        public static bool Model16CHReedEnableFlag = false;     // 液體渠道設定為16CH，只有16CH液體會影響到 16CH  GUI
        /// <summary>
        /// Every language constant and enum at the end of the class uses 0, 1 and 2 for the same
        /// three choices, so any of them can be compared with this field after a cast to int.
        /// </summary>
        public static int Languare = 0;   // 0 : English, 1 : TCH, 2 : SCH
        public static bool LanguareRefreshOnceFlag = false;

        /// <summary>
        /// Per-instrument product state, all false or 0 at start. ProductModel holds a plain int
        /// code, not an enum.
        /// </summary>
        public static bool[] ProductModelOkFlag = new bool[4];
        public static int[] ProductModel = new int[4];
        public static bool[] PreLoadParaResetFlag = new bool[4];

        /// <summary>
        /// Text reported for each instrument. It stays null until read from the device.
        /// </summary>
        public static string[] VendorName = new string[4];
        public static string[] ProductName = new string[4];
        public static string[] ProductSerialNumber = new string[4];

        /// <summary>
        /// The numeric versions start at 1.0 for every instrument. The matching strings start null,
        /// and the two are never synchronized here, so each has to be updated separately.
        /// </summary>
        public static double[] MasterVersion = new double[4] { 1.0, 1.0, 1.0, 1.0 };
        public static string[] MasterVersionString = new string[4];
        public static double[] SlaveVersion = new double[4] { 1.0, 1.0, 1.0, 1.0 };
        public static string[] SlaveVersionString = new string[4];

        /// <summary>
        /// WindowVersionString starts null, and VendorODMFlag starts true.
        /// </summary>
        public static string WindowVersionString = null;
        public static bool VendorODMFlag = true;

        /// <summary>
        /// Debug flags and the temperature text are per instrument and start false and null.
        /// </summary>
        public static bool[] ReadSlotTemperatureDebugFlag = new bool[4];
        public static string[] SlotTemperatureDebugString = new string[4];
        public static bool[] SlotModelDispDebug = new bool[4];

        /// <summary>
        /// The slot number is part of the field name rather than an array dimension, so code that
        /// picks a slot at run time has to choose among these four fields. Each field is indexed by
        /// instrument only.
        /// </summary>
        public static string[] Slot1ModuleString = new string[4];      // SCANNER
        public static string[] Slot2ModuleString = new string[4];      // SCANNER
        public static string[] Slot3ModuleString = new string[4];      // SCANNER
        public static string[] Slot4ModuleString = new string[4];      // SCANNER

        /// <summary>
        /// Same layout as the module strings: four fields for four slots, one entry per instrument
        /// in each.
        /// </summary>
        public static string[] Slot1ModelNameString = new string[4];    // model100-1
        public static string[] Slot2ModelNameString = new string[4];    // model100-2
        public static string[] Slot3ModelNameString = new string[4];    // model100-3
        public static string[] Slot4ModelNameString = new string[4];    // model100-4

        public static string[] Slot1ModelSerialNumberString = new string[4];  // model100-1-SerialNumber
        public static string[] Slot2ModelSerialNumberString = new string[4];  // model100-2-SerialNumber
        public static string[] Slot3ModelSerialNumberString = new string[4];  // model100-3-SerialNumber
        public static string[] Slot4ModelSerialNumberString = new string[4];  // model100-4-SerialNumber

        public static string[] Slot1ModelVersionString = new string[4];    // model102-1-Version
        public static string[] Slot2ModelVersionString = new string[4];    // model102-2-Version
        public static string[] Slot3ModelVersionString = new string[4];    // model102-3-Version
        public static string[] Slot4ModelVersionString = new string[4];    // model102-4-Version

        /// <summary>
        /// The send flag starts true for every instrument while the change flag starts false, so a
        /// send is pending from the beginning.
        /// </summary>
        public static bool[] ScanParameterChangeFlag = new bool[4];
        public static bool[] ScanParameterSendFlag = new bool[4] {true, true, true, true};

        /// <summary>
        /// The Value array holds a preset of 200 per instrument, and the TotalCount array starts at
        /// 0. The two are separate arrays, so resetting the count leaves the preset unchanged.
        /// </summary>
        public static bool[] ScanReadErrorFlag = new bool[4];
        public static int[] ScanReadErrorTotalCount = new int[4];  // Channel off 次數計數，當遇到狀況時改善狀況因應措施
        public static int[] ScanReadErrorTotalCountValue = new int[4] {200, 200, 200, 200 };  // Channel off 次數計數，當遇到狀況時改善狀況因應措施

        /// <summary>
        /// Scan start times default to DateTime.MinValue until set, and the flag that reports they
        /// were read starts false.
        /// </summary>
        public static bool[] ScanStartTimeReadFlag = new bool[4];
        public static DateTime[] CurrentTime = new DateTime[4];
        public static DateTime[] ScanStartTime = new DateTime[4];
        public static string[] ScanStartTimeString = new string[4];

        /// <summary>
        /// Holds up to 140 channels per instrument, the sum of the per-slot widths declared below:
        /// 40 + 40 + 40 + 20 = 140. Elements start as the default of ScanChannelDataParameter, so
        /// they are null if it is a class, and nothing here creates them.
        /// </summary>
        public static ScanChannelDataParameter[,] ScanChannelListParameter = new ScanChannelDataParameter[4, 140];
        public static string[,] ScanChannelEnableListString = new string[4, 140];
        public static string[,] ScanChannelEnableListUnitString = new string[4, 140];

        /// <summary>
        /// This count records how many of the 140 entries per instrument are in use. It starts at 0
        /// and has to stay within 0 to 140 to index the arrays above.
        /// </summary>
        public static int[] ScanChannelEnableListStringCount = new int[4];  // 20200214 :新增 ScanChannelEnableListString 數量，為了之後根Count Clear 指定數量內容
        public static int[] ScanChannelListTotalCount = new int[4];

        /// <summary>
        /// The first index is the instrument (0 to 3) and the second is the channel within the
        /// slot. Slots 1 to 3 take 0 to 39, but slot 4 only 0 to 19, so index 20 on the slot-4
        /// array throws IndexOutOfRangeException.
        /// </summary>
        public static ScanChannelParameter[,] ScanSlot1ChannelParameter = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot2ChannelParameter = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot3ChannelParameter = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot4ChannelParameter = new ScanChannelParameter[4, 20];

        /// <summary>
        /// The Save arrays are distinct array objects from the start. Copying element by element
        /// copies references if ScanChannelParameter is a class, and values if it is a struct.
        /// </summary>
        public static ScanChannelParameter[,] ScanSlot1ChannelParameterSave = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot2ChannelParameterSave = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot3ChannelParameterSave = new ScanChannelParameter[4, 40];
        public static ScanChannelParameter[,] ScanSlot4ChannelParameterSave = new ScanChannelParameter[4, 20];

        /// <summary>
        /// Slots 1 to 3 start at card code 0, while slot 4 starts at 8, the last code in the
        /// card-model list further down.
        /// </summary>
        public static int[] ScanSlot1CardModel = new int[4];
        public static int[] ScanSlot2CardModel = new int[4];
        public static int[] ScanSlot3CardModel = new int[4];
        public static int[] ScanSlot4CardModel = new int[4] { 8, 8, 8, 8 };

        /// <summary>
        /// Each slot's refresh-once flag starts true for every instrument, so a first refresh is
        /// already requested. The plain refresh and finish flags below start false.
        /// </summary>
        public static bool[] ScanSlot1ChannelRefreshOnceFlag = new bool[4] {true, true, true, true};
        public static bool[] ScanSlot2ChannelRefreshOnceFlag = new bool[4] {true, true, true, true};
        public static bool[] ScanSlot3ChannelRefreshOnceFlag = new bool[4] {true, true, true, true};
        public static bool[] ScanSlot4ChannelRefreshOnceFlag = new bool[4] {true, true, true, true};

        public static bool[] ScanSlot1ChannelRefreshFlag = new bool[4];
        public static bool[] ScanSlot2ChannelRefreshFlag = new bool[4];
        public static bool[] ScanSlot3ChannelRefreshFlag = new bool[4];
        public static bool[] ScanSlot4ChannelRefreshFlag = new bool[4];

        public static bool[] ScanSlot1ChannelRefreshFinishFlag = new bool[4];
        public static bool[] ScanSlot2ChannelRefreshFinishFlag = new bool[4];
        public static bool[] ScanSlot3ChannelRefreshFinishFlag = new bool[4];
        public static bool[] ScanSlot4ChannelRefreshFinishFlag = new bool[4];

        // SCANNER MODEL 屬於哪一台
        // =0 : MODEL 100 ; =1 : Model 101 ; =2 : MODEL 102 ; =3 : MODEL 120 ; =4 : MODEL 200 ; 
        // =5 : MODEL 201 ; =6 : MODEL 202 ; =7 : MODEL 221 ; =8 : MODEL 230B ; =9 : MODEL 500 ; 
        // =10 : MODEL 600 ; =11 : MODEL 700 ; =12 : MODEL 701 ; =13 : MODEL 702 ; =14 : MODEL 703 ; 
        // =15 : MODEL 706 0 ; =16 : MODEL 720 ; =17 : MODEL 721 ; =18 : MODEL 731 ; =19 : MODEL 741 ; 
        // =20 : MODEL 707 ; =21 : MODEL 708 ; =22 : MODEL 709 ; =23 : MODEL 806 ; =24 : MODEL 2100 ; 
        // =25 : MODEL 2201 ; =26 : MODEL 2700

        public static int[] ScanSlot1TotalChannel = new int[4];
        public static int[] ScanSlot2TotalChannel = new int[4];
        public static int[] ScanSlot3TotalChannel = new int[4];
        public static int[] ScanSlot4TotalChannel = new int[4];

        /// <summary>
        /// Per-slot channel counts, kept separately for total, enabled, saved-enabled and selected
        /// channels. Each is one int per instrument, starting at 0.
        /// </summary>
        public static int[] ScanSlot1EnableTotalChannel = new int[4];
        public static int[] ScanSlot2EnableTotalChannel = new int[4];
        public static int[] ScanSlot3EnableTotalChannel = new int[4];
        public static int[] ScanSlot4EnableTotalChannel = new int[4];

        public static int[] ScanSlot1EnableTotalChannelSave = new int[4];
        public static int[] ScanSlot2EnableTotalChannelSave = new int[4];
        public static int[] ScanSlot3EnableTotalChannelSave = new int[4];
        public static int[] ScanSlot4EnableTotalChannelSave = new int[4];

        public static int[] ScanSlot1SelectTotalChannel = new int[4];
        public static int[] ScanSlot2SelectTotalChannel = new int[4];
        public static int[] ScanSlot3SelectTotalChannel = new int[4];
        public static int[] ScanSlot4SelectTotalChannel = new int[4];
        
        /// <summary>
        /// Parser-success flags per slot, all false until a slot's channel parameters are taken in.
        /// </summary>
        public static bool[] ScanSlot1ChParaPaserOkFlag = new bool[4];
        public static bool[] ScanSlot2ChParaPaserOkFlag = new bool[4];
        public static bool[] ScanSlot3ChParaPaserOkFlag = new bool[4];
        public static bool[] ScanSlot4ChParaPaserOkFlag = new bool[4];

        // Multifunction channel settings of the advanced dialogs, [instrument, channel in slot]
        public static int[,] ScanSlot1MultiFuncAdvanced = new int[4, 40];      // Totalizer method / DAC lock
        /// <summary>
        /// Only slots 1 to 3 have these tables. The int and double arrays of a slot share the same
        /// [instrument, channel] index, so one channel's settings are split across the two arrays.
        /// </summary>
        public static int[,] ScanSlot2MultiFuncAdvanced = new int[4, 40];
        public static int[,] ScanSlot3MultiFuncAdvanced = new int[4, 40];
        public static double[,] ScanSlot1MultiFuncAdvanced1 = new double[4, 40];   // DAC output / DIO value
        public static double[,] ScanSlot2MultiFuncAdvanced1 = new double[4, 40];
        public static double[,] ScanSlot3MultiFuncAdvanced1 = new double[4, 40];

        /// <summary>
        /// Counts are long so they can pass int.MaxValue. ScanLoopCount starts at 10 for each
        /// instrument, and the two totals start at 0.
        /// </summary>
        public static long[] ScanTotalCount = new long[4];  // Scan 總共需要量測的數量 
        public static long[] ScanChannelTotalCount = new long[4];  // Scan Channel Total count
        public static long[] ScanLoopCount = new long[4] { 10, 10, 10, 10 };   // Scan Loop Count

        /// <summary>
        /// Starts false, so the finite ScanLoopCount applies until this is set.
        /// </summary>
        public static bool[] ScanLoopInfinityFlag = new bool[4];

        /// <summary>
        /// Read and sweep totals start at 0, and the sweep times start at DateTime.MinValue.
        /// </summary>
        public static long[] ScanReadTotalCount = new long[4];    // Scan Read Total count
        public static long[] ScanSweepTotalCount = new long[4];    // Scan Sweep Total count
        public static DateTime[] ScanFirstSweeptDateTime = new DateTime[4];
        public static DateTime[] ScanSweepDateTime = new DateTime[4];

        /// <summary>
        /// Speed-update flags exist for slots 1 to 3 only, one per instrument.
        /// </summary>
        public static bool[] Slot1StrainRangeSpeedUpdateFlag = new bool[4];
        public static bool[] Slot2StrainRangeSpeedUpdateFlag = new bool[4];
        public static bool[] Slot3StrainRangeSpeedUpdateFlag = new bool[4];


        /// <summary>
        /// Monitor state per instrument. The channel, index and saved channel all start at 0, and
        /// the flags start false.
        /// </summary>
        public static bool[] ScanMonitorEnableFlag = new bool[4] ;
        public static bool[] ScanMonitorChannelSetupFlag = new bool[4] ;   // 當換儀器時 MonitorChannel 初始化
        public static bool[] ScanMonitorChannelOffOnceFlag = new bool[4] ;   // 當換儀器時 MonitorChannel 初始化
        public static int[] ScanMonitorChannelSelectIndex = new int[4] ;
        public static int[] ScanMonitorChannel = new int[4];
        public static int[] ScanMonitorChannelSave = new int[4];

        public static string[] ScanMonitorChannelString = new string[4];
        public static string[] ScanMonitorValueString = new string[4];
        public static double[] ScanMonitorValue = new double[4];
        
        /// <summary>
        /// Starts true for every instrument, like the list refresh flag below, so the first monitor
        /// pass sees a change and a refresh pending.
        /// </summary>
        public static bool[] ScanMonitorChangeFlag = new bool[4] { true, true, true, true };
        
        /// <summary>
        /// The interval preset is 5 for each instrument, and its count array starts at 0. They are
        /// separate arrays, so clearing the count keeps the preset.
        /// </summary>
        public static int[] ScanMonitorReadInterval = new int[4] { 5, 5, 5, 5 };     // Scan Monitor Read Interval : sec
        public static int[] ScanMonitorReadIntervalCount = new int[4];
        public static bool[] ScanMonitorChannelListRefreshFlag = new bool[4] { true, true, true, true };

        /// <summary>
        /// One DateTime per instrument kept as four named fields rather than an array. Until
        /// assigned, each holds DateTime.MinValue, so a difference taken before the first
        /// assignment spans nearly the whole DateTime range. The resulting spans go in the double
        /// array below.
        /// </summary>
        public static DateTime ScanMonitorTime1;
        public static DateTime ScanMonitorTime2;
        public static DateTime ScanMonitorTime3;
        public static DateTime ScanMonitorTime4;
        public static double[] ScanMonitorSpanTime = new double[4];

        /// <summary>
        /// Switch state per instrument. Both strings start null, and the on/off flag starts false.
        /// </summary>
        public static bool[] ScanSwitchOnOff = new bool[4];
        public static int[] ScanSwitchChannel = new int[4];
        public static string[] ScanSwitchChannelString = new string[4];
        public static string[] ScanSwitchChannelLabelString = new string[4];   // 20200214 :增加 Slot/Row/Col

        // Main Window Scan 部分沒有回傳其他儀器的Info 這邊做這種改善方式
        public static int ScanMeasureMoreInstrumentIndex = 0;       // 如果不是Current 時使用
        /// <summary>
        /// ScanMeasureMoreInstrumentIndex above is a single selector, while these three arrays hold
        /// a slot, column and row for each instrument.
        /// </summary>
        public static int[] ScanMeasureMoreSlotIndex = new int[4];
        public static int[] ScanMeasureMoreColIndex = new int[4];
        public static int[] ScanMeasureMoreRowIndex = new int[4];

        /// <summary>
        /// Auto gain starts disabled for every instrument, with a speed preset of 2 each.
        /// </summary>
        public static bool[] AutoGainEnable = new bool[4];
        public static int[] AutoGainUseSpeed = new int[] { 2, 2, 2, 2 };

        // 軟體版本資訊
        public static string SoftwareVersion = "V2.01";
        /// <summary>
        /// The string and double versions are separate literals, so changing one leaves the other
        /// as it was.
        /// </summary>
        public static double SoftwareVersionD = 2.0;
        /// <summary>
        /// Both start at 0, which is below SoftwareVersionD, so a comparison made before a file is
        /// loaded treats the loaded version as older.
        /// </summary>
        public static double LoadFileSoftwareVersionD = 0;
        public static double LoadFileVersionD = 0;
        public static string SoftwareVersionDateTime = "20241017";
        /// <summary>
        /// The beta flag starts false; the suffix text is kept separately.
        /// </summary>
        public static bool SoftwareBetaVersion = false;
        public static string SoftwareBetaVersionString = "B";

        //--------------
        public static bool DemoTest = false ;
        /// <summary>
        /// DemoTest and IDNIndex are single values for the whole program.
        /// </summary>
        public static int IDNIndex = 0;
        //------
        
        public static int ConnectNumber = 0;     // 0~4

        /// <summary>
        /// ConnectFlag starts false for every instrument, while ConnectSaveFlag and ACPower60HzFlag
        /// start true. The first-connect and per-slot resource flags below start false.
        /// </summary>
        public static bool[] ConnectFlag = new bool[4];
        public static bool[] ConnectSaveFlag = new bool[4] { true, true, true, true };
        public static bool[] ACPower60HzFlag = new bool[4] { true, true, true, true };
        public static bool[] FirstConnectFlag = new bool[4];
        public static bool[] FirstConnectSlot1ReSourceFlag = new bool[4];
        public static bool[] FirstConnectSlot2ReSourceFlag = new bool[4];
        public static bool[] FirstConnectSlot3ReSourceFlag = new bool[4];
        public static bool[] FirstConnectSlot4ReSourceFlag = new bool[4];

        /// <summary>
        /// Disconnect flags per instrument, starting false.
        /// </summary>
        public static bool[] FirstDisConnectFlag = new bool[4];
        public static bool[] DisConnectOnceFlag = new bool[4];

        
        /// <summary>
        /// One setup flag per worker, indexed by instrument and starting false.
        /// </summary>
        public static bool[] CheckThreadWorkerSetupFlag = new bool[4];

        //--------模擬實際主機開機時各插槽裡那偶掃描器模模塊參數--------
        public static int[] Slot1SimModuleModel = new int[4] ;
        /// <summary>
        /// Simulated module codes exist for slots 1 to 3 only and start at 0 for every instrument.
        /// </summary>
        public static int[] Slot2SimModuleModel = new int[4] ;
        public static int[] Slot3SimModuleModel = new int[4] ;
        //-------------------------------
         public static long[] DemoTestCount = new long[4];       // 20191208 : 最高到 0xffffffff
        /// <summary>
        /// The demo interval and relative time start at 0 per instrument.
        /// </summary>
        public static int[] DemoSweepInterval = new int[4];
        public static double[] DemoRelTimeValue = new double[4];

      

        /// <summary>
        /// Stored as an int per instrument, not a bool, starting at 0.
        /// </summary>
        public static int[] ChannelChooseFlag = new int[4];

        //-------------------------------
        public static TrendChartChannelParameter[,] TrendChartChannelDisplay = new TrendChartChannelParameter[4, 140];    // 趨勢圖數據顯示通道
        /// <summary>
        /// The main list, its Save copy and the display list are separate arrays of the same
        /// [instrument, 140] shape. ComputerListString and ComputerListValue are parallel to them
        /// at the same indexes.
        /// </summary>
        public static TrendChartChannelParameter[,] ComputerList = new TrendChartChannelParameter[4, 140];
        public static TrendChartChannelParameter[,] ComputerListSave = new TrendChartChannelParameter[4, 140];
        public static string[,] ComputerListString = new string[4, 140];
        public static int[,] ComputerListValue = new int[4, 140];

        public static bool[] TrendChartChannelDisplaySetupFlag = new bool[4];

        /// <summary>
        /// These three counts start at 0 and bound how many of the 140 entries per instrument are
        /// in use.
        /// </summary>
        public static int[] TrendChartChannelDisplayTotalCount = new int[4];   // 20200207 : for ExportFileExect
        public static int[] ComputerListTotalCount = new int[4];
        public static int[] ComputerListSetupTotalCount = new int[4];
        /// <summary>
        /// A single mode for the whole program, with the two start-all flags below likewise single
        /// values.
        /// </summary>
        public static int ScanStartModeFlag = 0;                // all / single

        public static bool ScanStartAllFlag = false;
        public static bool ScanAllStartFlag = false;

        /// <summary>
        /// Of the scan control flags, only ScanStopFlag starts true, so every instrument begins in
        /// the stopped state with no start, trigger, wait, pause or break pending.
        /// </summary>
        public static bool[] ScanStartButtonFlag = new bool[4];
        public static bool[] ScanStopButtonFlag = new bool[4];
        public static bool[] ScanStartFlag = new bool[4];
        public static bool[] ScanStopFlag = new bool[4] { true, true, true, true };
        public static bool[] ScanTriggerFlag = new bool[4];
        public static bool[] ScanWaitStopFlag = new bool[4];
        public static bool[] ScanPauseFlag = new bool[4];
        public static bool[] ScanBreakFlag = new bool[4];

        /// <summary>
        /// Starts false until an instrument's scan setup completes.
        /// </summary>
        public static bool[] ScanInitOkFlag = new bool[4];

        /// <summary>
        /// ScanStopMode starts at 0 and ScanDataDisplayMode at 1 for every instrument.
        /// </summary>
        public static int[] ScanStopMode = new int[4];
        public static int[] ScanDataDisplayMode = new int[4] { 1, 1, 1, 1 };

        /// <summary>
        /// DisableSleepModeFlag starts true. ResetSleepCount starts at 0 against the 600 preset
        /// below.
        /// </summary>
        public static bool DisableSleepModeFlag = true;
        public static int ResetSleepCount = 0;
        public static int ResetSleepCountValue = 600;   // 10*60 = 600 sec

        /// <summary>
        /// Two stopwatches per instrument, kept as named pairs rather than an array. Each is
        /// created stopped with zero elapsed time, so nothing is measured until Start is called.
        /// Readings are kept as seconds in stopWatchNowTime below.
        /// </summary>
        public static Stopwatch stop1Watch = new Stopwatch();
        public static Stopwatch stop1Watch1 = new Stopwatch();
        public static Stopwatch stop2Watch = new Stopwatch();
        public static Stopwatch stop2Watch1 = new Stopwatch();
        public static Stopwatch stop3Watch = new Stopwatch();
        public static Stopwatch stop3Watch1 = new Stopwatch();
        public static Stopwatch stop4Watch = new Stopwatch();
        public static Stopwatch stop4Watch1 = new Stopwatch();

        public static double[] stopWatchNowTime = new double[4];       // 記錄秒數

        /// <summary>
        /// One worker object per instrument, created during type initialization. These four
        /// instances are shared by all code that reads these fields.
        /// </summary>
        public static ThreadWorker1 wk1 = new ThreadWorker1();
        public static ThreadWorker2 wk2 = new ThreadWorker2();
        public static ThreadWorker3 wk3 = new ThreadWorker3();
        public static ThreadWorker4 wk4 = new ThreadWorker4();
        /// <summary>
        /// Per-instrument SCPI error flag, starting false.
        /// </summary>
        public static bool[] SCPIChannelSetupErrorFlag = new bool[4];

        /// <summary>
        /// The time format flags start false, and the command length and its error count start at 0
        /// for each instrument.
        /// </summary>
        public static bool[] SCPITimeFormatMode = new bool[4];

        public static int[] SCPICommandLength = new int[4];
        public static int[] SCPICommandLengthErrorCount = new int[4];
        /// <summary>
        /// At 1 ms per unit, the preset 1000 means one second between scans for each instrument.
        /// </summary>
        public static long[] ScanInterval = new long[4] { 1000, 1000, 1000, 1000 };   // Scan Interval (unit = 1 ms)
        /// <summary>
        /// At 10 ms per unit, the preset 20 gives 20 × 10 ms = 200 ms between reads.
        /// </summary>
        public static int[] ScanDataReadInterval = new int[4] { 20, 20, 20, 20 };   // Scan Data Read Interval (unit = 10 ms)

        //--------------
        // 20191217 : Add Data Log off/n/c/n/m/d csv mode
        public static StreamWriter[] SaveFile = new StreamWriter[4];      // 25/01/02
        /// <summary>
        /// Like SaveFile above, the entries start null. This class opens and closes nothing, so
        /// whoever assigns a reader or writer also owns disposing it; a StreamWriter that is not
        /// flushed or disposed can leave buffered text unwritten.
        /// </summary>
        public static StreamReader[] LoadFile = new StreamReader[4];      // 25/01/02
        /// <summary>
        /// Save and open results per instrument, starting false. PersonalFilePath starts null.
        /// </summary>
        public static bool[] SaveFileOkFlag = new bool[4];
        public static bool[] OpenFileOkFlag = new bool[4];
        public static string[] PersonalFilePath = new string[4];

        /// <summary>
        /// The start, end and alarm modes all start at 0 for every instrument.
        /// </summary>
        public static int[] DataLogStartMode = new int[4];
        public static int[] DataLogEndMode = new int[4];
        public static int[] DataLogAlarmMode = new int[4];  // Data Log 停止是否需要警報 log beep
        public static bool[] isAutoAlarm = new bool[4];     // 警報時播放警示音

        // Record status (UpdateRecordStatus)
        public static int[] RecordNumber = new int[4];
        /// <summary>
        /// Record number, time text and state per instrument, starting at 0, null and 0.
        /// </summary>
        public static string[] RecordTime = new string[4];
        public static int[] StopFlag = new int[4];          // 0 : Recording , 1 : Pause

        /// <summary>
        /// DataLogSampCount starts at 10 per instrument. The start time defaults to
        /// DateTime.MinValue, and both flags start false.
        /// </summary>
        public static bool[] DataLogWaitStartFlag = new bool[4];
        public static DateTime[] DataLogStartTime = new DateTime[4];
        public static bool[] DataLogExtTrigger = new bool[4];
        public static long[] DataLogSampCount = new long[4] { 10, 10, 10, 10 };

        /// <summary>
        /// Duration is kept as separate hour, minute and second ints per instrument rather than one
        /// TimeSpan, all starting at 0.
        /// </summary>
        public static DateTime[] DataLogEndTime = new DateTime[4];
        public static int[] DataLogDurationHour = new int[4];
        public static int[] DataLogDurationMin = new int[4];
        public static int[] DataLogDurationSec = new int[4];

        /// <summary>
        /// Interval parts, including milliseconds, kept as separate ints per instrument and
        /// starting at 0.
        /// </summary>
        public static int[] DataLogIntervalHour = new int[4];
        public static int[] DataLogIntervalMin = new int[4];
        public static int[] DataLogIntervalSec = new int[4];
        public static int[] DataLogIntervalms = new int[4];

        // Header line
        public static long[] DataLogHeaderLineLength = new long[4] { 6, 6, 6, 6 };

        // file max count
        public static int[] DataLogOnceFileMaxMode = new int[4];
        /// <summary>
        /// Files are capped at 50000 per instrument by default. The mode array above starts at 0
        /// for each.
        /// </summary>
        public static long[] DataLogOnceFileMaxNumber = new long[4] { 50000, 50000, 50000, 50000 };

        // 這3個暫以VB2008為主
        public static DateTime[] DataLogDebugStartTime = new DateTime[4];
        /// <summary>
        /// Debug timestamps start at DateTime.MinValue, and the span values start at 0.
        /// </summary>
        public static DateTime[] DataLogDebugEndTime = new DateTime[4];
        public static double[] DataLogDebugSpanTime = new double[4];

        public static double[] DataLogDebugSpan1Time = new double[4];
        public static double[] DataLogDebugSpan2Time = new double[4];
        public static double[] DataLogDebugSpan3Time = new double[4];

        /// <summary>
        /// Path and name parts per instrument, null until set.
        /// </summary>
        public static string[] SaveFilePath = new string[4];
        public static bool[] SaveFilePathSaveUserFlag = new bool[4];
        public static string[] SaveFilePathSave = new string[4];
        public static string[] SaveFileShortPath = new string[4];
        public static string[] SaveFileName = new string[4];
        public static string[] SaveFileShortName = new string[4];
        /// <summary>
        /// The extension includes its leading dot, so it can be added to a name as is.
        /// </summary>
        public static string[] SaveFileNameExtension = new string[4] { ".csv", ".csv", ".csv", ".csv" };
        /// <summary>
        /// Starts at 0 for every instrument. SaveFileNameModeSelect near the end of the class names
        /// mode 2.
        /// </summary>
        public static int[] SaveFileNameMode = new int[4];     // 0 : time, 1 : First file name
        /// <summary>
        /// Starts true for every instrument so that the first save builds a file name, while the
        /// header flag below starts false.
        /// </summary>
        public static bool[] SaveFileNameRefreshFlag = new bool[] {true, true, true, true};
        public static bool[] SaveFileWriteHeaderFlag = new bool[4];

        /// <summary>
        /// The first and manual names share one starting text for every instrument. The saved
        /// manual name starts null.
        /// </summary>
        public static string[] SaveFirstFileName = new string[4] { "DAQ DataLog-", "DAQ DataLog-", "DAQ DataLog-", "DAQ DataLog-" };
        public static string[] SaveTimeFileName = new string[4];
        public static string[] SaveManualFileName = new string[4] { "DAQ DataLog-", "DAQ DataLog-", "DAQ DataLog-", "DAQ DataLog-" };  // 20200308 Modify 
        public static string[] SaveManualFileNameSave = new string[4];
        public static bool[] SaveManualFileNameNoSaveFlag = new bool[4];    // 20200319 : 防止檔名輸入完一定會換檔

        /// <summary>
        /// SaveFileFlushTimeValue holds a preset of 50 per instrument, and SaveFileFlushTimeCount
        /// starts at 0 beside it. The file, sub-file and page counts also start at 0.
        /// </summary>
        public static bool[] SaveFileCountDetectFlag = new bool[4];
        public static long[] SaveFileCount = new long[4];
        public static long[] SaveFileSubCount = new long[4];
        public static long[] SaveFileFlushTimeValue = new long[4] { 50, 50, 50, 50 };
        public static long[] SaveFileFlushTimeCount = new long[4];
        public static long[] SaveFileChangePageCount = new long[4];
        /// <summary>
        /// Both pointers start at 0, so each buffer begins with in and out at the same position.
        /// GraphDisplayBufferReStartFlag starts true for every instrument.
        /// </summary>
        public static int[] GraphDisplayBuffer_InPtr = new int[4];
        public static int[] GraphDisplayBuffer_OutPtr = new int[4];   // Buffer 3 用先進先出
        public static bool[] GraphDisplayBufferReStartFlag = new bool[] {true, true, true, true};

        //--------------
        public static int[] GraphDisplayBufferSize = new int[4] {1000, 1000, 1000, 1000};     // Scan Channel Data SIZE
        /// <summary>
        /// Four named fields, one per instrument, each with a fixed length of 10 entries. Needing a
        /// different size means assigning a new array, since an array cannot grow in place.
        /// </summary>
        public static DateTime[] GraphBufferTime1 = new DateTime[10];  // note -> 在 Main VI control 中設定好Array大小
        public static DateTime[] GraphBufferTime2 = new DateTime[10];
        public static DateTime[] GraphBufferTime3 = new DateTime[10];
        public static DateTime[] GraphBufferTime4 = new DateTime[10];
        /// <summary>
        /// Each value buffer is a fixed 10 × 10 array. As with the time buffers, any other size
        /// needs a new array assigned.
        /// </summary>
        public static double[,] GraphBufferValue1 = new double[10,10];  // note -> 在 Main VI control 中設定好Array大小
        public static double[,] GraphBufferValue2 = new double[10,10];
        public static double[,] GraphBufferValue3 = new double[10,10];
        public static double[,] GraphBufferValue4 = new double[10,10];    // 20191205 :最主要新增4筆資料，第1筆資料 = 最新的Channel所有值
        //-------------------

        public static long[] GraphDisplayBufferMaxNumber = new long[4] {1000, 1000, 1000, 1000};   // 為了趨勢圖顯示秀多少數量

        // 20191224 : Trend Chart 及 Histogram 功能
        //----------------
        // Trend Chart
        public static bool[] GraphXScaleAutoFlag = new bool[4] { true, true, true, true };
        /// <summary>
        /// X and both Y axes start in auto-scale for every instrument. The X refresh flag starts
        /// false.
        /// </summary>
        public static bool[] GraphPriYScaleAutoFlag = new bool[4] { true, true, true, true };
        public static bool[] GraphSecYScaleAutoFlag = new bool[4] { true, true, true, true };
        public static bool[] GraphXScaleAutoRefreshFlag = new bool[4];
        /// <summary>
        /// Manual scale limits start at 0 for both ends, so an axis switched to manual before they
        /// are set has no width.
        /// </summary>
        public static double[] GraphXScaleLowScale = new double[4];
        public static double[] GraphXScaleHighScale = new double[4];
        public static double[] GraphXScaleLowScaleSave = new double[4];
        public static double[] GraphXScaleHighScaleSave = new double[4];

        /// <summary>
        /// Time-based X limits default to DateTime.MinValue until set.
        /// </summary>
        public static DateTime[] GraphXScaleLowScaleTime = new DateTime[4];
        public static DateTime[] GraphXScaleHighScaleTime = new DateTime[4];

        public static double[] GraphPriYScaleLowScale = new double[4];
        public static double[] GraphPriYScaleHighScale = new double[4];

        // 20200602 : 增加在 Graph 介面 Auto Gain 功能
        public static int GraphDisplayMode = 1;       // 0 : XY Graph  , 1 : Strip Chart , 專用於 auto gain

        /// <summary>
        /// Graph tool flags per instrument, all false at start. The cursor channel indexes start at
        /// 0, the first channel.
        /// </summary>
        public static bool[] GraphXScaleDisplayTimeEnable = new bool[4];    // XScale/Time 1/2
        public static bool[] GraphXScaleDisplayTimeFlag = new bool[4];

        public static int[] GraphXScaleViewFormatMode = new int[4];     // old version absolute time
        public static bool[] GraphPriXCursorEnable = new bool[4];
        public static bool[] GraphSecXCursorEnable = new bool[4];
        public static bool[] GraphXPanEnable = new bool[4];
        public static bool[] GraphXZoomEnable = new bool[4];
        public static bool[] GraphZoomOutEnable = new bool[4];
        public static bool[] GraphBufferSizeChangeFlag = new bool[4];
        public static int[] GraphPriXCursorChannelIndex = new int[4];
        public static int[] GraphSecXCursorChannelIndex = new int[4];

        /// <summary>
        /// Starts false for every instrument.
        /// </summary>
        public static bool[] GraphXScaleTimeDisplayEnable = new bool[4];   // 20200214 :在Walk 1/2 時無法使用 Time 1/2 功能
        //----------------
        // Histogram
        public static bool[] HistogramPriXCursorEnable = new bool[4];
        /// <summary>
        /// Histogram tool flags per instrument, all starting false.
        /// </summary>
        public static bool[] HistogramXPanEnable = new bool[4];
        public static bool[] HistogramXZoomEnable = new bool[4];
        public static bool[] HistogramZoomOutEnable = new bool[4];

        public static bool[] HistogramDisplayEnable = new bool[4];
        /// <summary>
        /// The bin count presets at 100 per instrument, which fits within the 1000 maximum of the
        /// array above.
        /// </summary>
        public static int[] HistogramMaxBinsNumber = new int[4] {1000, 1000, 1000, 1000};
        public static int[] HistogramBinsNumber = new int[4] { 100, 100, 100, 100 };
        public static int[] HistogramChannelIndex = new int[4];  // 要顯示哪一個通道
        /// <summary>
        /// Min and max both start at 0, so the range is empty until they are set.
        /// </summary>
        public static double[] HistogramMinValue = new double[4];
        public static double[] HistogramMaxValue = new double[4];
        /// <summary>
        /// One count per instrument, starting at 0.
        /// </summary>
        public static int[] HitogramTotalCount = new int[4];
        /// <summary>
        /// Four named 10 × 10 buffers, one per instrument, with fixed size.
        /// </summary>
        public static double[,] HistogramBufferArray1 = new double[10, 10];
        public static double[,] HistogramBufferArray2 = new double[10, 10];
        public static double[,] HistogramBufferArray3 = new double[10, 10];
        public static double[,] HistogramBufferArray4 = new double[10, 10];

        /// <summary>
        /// These arrays have no initializer and stay null until assigned, so reading their Length
        /// before then throws NullReferenceException.
        /// </summary>
        public static int[] HistogramValue1;
        public static int[] HistogramValue2;
        public static int[] HistogramValue3;
        public static int[] HistogramValue4;

        // 20200602 : Add double
        public static double[] HistogramDoubleValue1;
        /// <summary>
        /// Like the int histogram arrays, these double arrays are null until assigned.
        /// </summary>
        public static double[] HistogramDoubleValue2;
        public static double[] HistogramDoubleValue3;
        public static double[] HistogramDoubleValue4;

        /// <summary>
        /// The center arrays are also null at start, one field per instrument.
        /// </summary>
        public static double[] HistogramCenterValue1;
        public static double[] HistogramCenterValue2;
        public static double[] HistogramCenterValue3;
        public static double[] HistogramCenterValue4;
        /// <summary>
        /// The bin width is a single double per instrument, starting at 0.
        /// </summary>
        public static double[] HistogramBinsWidth = new double[4];

        // 20200602 : add decimal
        public static double[] HistogramXScaleLowScale = new double[4];
        /// <summary>
        /// X limits of the histogram, starting at 0 for each instrument.
        /// </summary>
        public static double[] HistogramXScaleHighScale = new double[4];

        //-------------
        public static int[] MathUnitValue = new int[4]; // Math Unit value

        /// <summary>
        /// Unit and value text per instrument, null until filled.
        /// </summary>
        public static string[] MathValueUnitString = new string[4];  // Unit(s2,s)(/s,1/s)
        public static string[] MathValueStrng = new string[4];
        public static string[] MathUnitString = new string[4];  // Unit(s2,s)(/s,1/s)

        /// <summary>
        /// Both unit codes are ints starting at 0 for every instrument.
        /// </summary>
        public static int[] TempUnit = new int[4]; // Temp Unit value
        public static int[] FreqUnit = new int[4]; // Temp Unit value 
        
        // 20191202 增加4個計數器用來處理 TrendChart & Histogram 4個警報視窗
        public static int[] AlarmWindowCount = new int[4];
        /// <summary>
        /// Window counts and the selected row and column start at 0 per instrument, and the refresh
        /// flag starts false.
        /// </summary>
        public static int[] TrendChartInfoWindowCount = new int[4];
        public static int[] TrendChartInfoWindowSelectRowIndex = new int[4];
        public static int[] TrendChartInfoWindowSelectColIndex = new int[4];
        public static bool[] TrendChartInfoWindowRefreshFlag = new bool[4];

        //--------othe--------
        public static bool[] TrendChartLineColorRefreshFlag = new bool[4];
        /// <summary>
        /// Color entries start as default(Color), which equals Color.Empty, until filled. The init
        /// flag starts false.
        /// </summary>
        public static bool[] TrendChartLineColorArrayInitFlg = new bool[4];
        public static Color[,] TrendChartLineColorInitArray = new Color[4, 140];     // Max 140 channel
        public static Color[,] TrendChartLineColorArray = new Color[4, 140];         // Max 140 channel

        //------------------------------
        // 20191204 :Load Setting.ini 專用
        public static bool LoadParameterFlag = false;
        /// <summary>
        /// Saved slot text per instrument: the OK variant and the plain variant are separate
        /// arrays, and both start null.
        /// </summary>
        public static string[] cbSlot1TextOKSave = new string[4] ;  // slot1-16
        public static string[] cbSlot2TextOKSave = new string[4] ;
        public static string[] cbSlot3TextOKSave = new string[4] ;
        public static string[] cbSlot4TextOKSave = new string[4] ;

        public static string[] cbSlot1TextSave = new string[4] ;  // slot1-16
        public static string[] cbSlot2TextSave = new string[4] ;
        public static string[] cbSlot3TextSave = new string[4] ;
        public static string[] cbSlot4TextSave = new string[4] ;

        //-------------------------------
        // 20191209 :Status Operation Register 和 Status Toolstrip Text Change
        // parameter 放在 Tab1 , Interface Message
        public static string[] StatusOperCondString = new string[4];
        /// <summary>
        /// Status text per instrument, null until filled.
        /// </summary>
        public static string[] StatusOperEvenString = new string[4];

        // 20191209 : Status Toolstrip 狀態資訊變化
        public static int[] StatusOperCondValue = new int[4] {0, 0, 0, 0};
        /// <summary>
        /// The status values and the text-change code start at 0 for every instrument.
        /// </summary>
        public static int[] StatusOperEvenValue = new int[4] {0, 0, 0, 0};
        public static int[] StatusToolStripTextChange = new int[4] {0, 0, 0, 0};    // 0 : isComplete, 1 : Repeat , 2 : break , 3 : wait for trigger

        /// 20191212 : 專門給 Data Log - View Setting and View Monitor 專用
        public static long[] DataLogViewTotalChannelCount = new long[4];
        /// <summary>
        /// The view file and page maxima start at 50000 and 1000 per instrument. The total counts
        /// start at 0.
        /// </summary>
        public static long[] DataLogViewTotalSubCount = new long[4];             // 沒作用
        public static long[] DataLogViewOnceFileMaxNumber = new long[4] { 50000, 50000, 50000, 50000 };
        public static long[] DataLogViewOncePageMaxNumber = new long[4] { 1000, 1000, 1000, 1000 };
        /// <summary>
        /// Starts at 1000 per instrument, the same as GraphDisplayBufferSize but a separate array.
        /// </summary>
        public static int[] GraphLogViewBufferSize = new int[4] {1000, 1000, 1000, 1000};       // 很重要 Data Log Monitor & Playback 用

        /// <summary>
        /// The total number and page start at 0. The page refresh flag starts true for every
        /// instrument, and the dual-display flag false.
        /// </summary>
        public static long[] DataLogViewTotalNumber = new long[4];     // [log(掃描次數/通道)]檔最大行數：包含header 1 行和binary 1行
        public static long[] DataLogViewTotalPage = new long[4];       // 等於主程式的 ScanTotalPage
        public static long[] DataLogViewTotalPageSave = new long[4];       // 等於主程式的 ScanTotalPage
        public static bool[] DataLogViewTotalPageRefreshFlag = new bool[] {true, true, true, true};
        public static bool[] DataLogViewDualDisplayFlag = new bool[4];      // 看是否動態產生 ChartTest2+splitContainer4

        // ProgessBar 相關資料 看每個通道數值大小是一樣的

        public static long[] DataLogViewPage = new long[4];
        /// <summary>
        /// Counts of loaded files and the current file start at 0 per instrument. The path and name
        /// strings start null.
        /// </summary>
        public static long[] DataLogViewReadTotalFileNumber = new long[4];  // 共切割多少個檔數量
        public static long[] DataLogViewFileNumber = new long[4];  // 現在正在讀第幾個檔案
        public static string[] DataLogViewLoadFilePath = new string[4];    // LoadFile 檔案路徑
        public static string[] DataLogViewLoadFileShortPath = new string[4];    // LoadFile 檔名
        public static string[] DataLogViewLoadFileName = new string[4];    // LoadFile 檔名
        public static string[] DataLogViewFileName = new string[4];    // 只是要顯示在畫面上檔名 只有一個檔名 Ex: log1
        /// <summary>
        /// Start page, start count, end count and data length per instrument, all longs starting at
        /// 0.
        /// </summary>
        public static long[] DataLogViewStartPage = new long[4];      // 紀錄這一次讀取第幾頁，每頁可以顯示多少筆資料
        public static long[] DataLogViewStartCount = new long[4];      // 紀錄這一次讀取到第幾筆資料 Ex: 1 ~ 1000 for ONE CHANNEL
        public static long[] DataLogViewEndCount = new long[4];      // 紀錄這一次讀取到第幾筆資料結束點 Ex: 1000
        public static long[] DataLogViewDataCount = new long[4];     // 20191212 專用 log file 內資料長度
        /// <summary>
        /// View times default to DateTime.MinValue, and the increment defaults to TimeSpan.Zero
        /// until set.
        /// </summary>
        public static DateTime[] DataLogViewStartTime = new DateTime[4];
        public static DateTime[] DataLogViewEndTime = new DateTime[4];
        public static TimeSpan[] DataLogViewIncrement = new TimeSpan[4];     // 資料按下Play後每筆時間增量
        public static DateTime[] DataLogViewLoadStartTime = new DateTime[4];
        public static DateTime[] DataLogViewLoadEndTime = new DateTime[4];
        public static double[] DataLogViewLoadDurationTime = new double[4];

        /// <summary>
        /// Both play-state flags start false for every instrument.
        /// </summary>
        public static bool[] DataLogViewStartFlag = new bool[4];      // 當按下Play 為ture
        public static bool[] DataLogViewDisplayFlag = new bool[4];      // 檔案播放(False)/檔案解析(True)
        /// <summary>
        /// Both pointers start at 0, so in and out begin at the same position.
        /// </summary>
        public static long[] DataLogViewBufferArray_InPtr = new long[4];
        public static long[] DataLogViewBufferArray_OutPtr = new long[4];   // Buffer 3 用先進先出
        /// <summary>
        /// Same [instrument, 140] shape as ScanChannelEnableListString. Its count below starts at
        /// 0.
        /// </summary>
        public static string[,] DataLogViewChannelEnableListString = new string[4, 140];   // View Monitor 有打勾部分
        public static int[] DataLogViewChannelEnableListStringCount = new int[4];  // 20200214 :新增 ScanChannelEnableListString 數量，為了之後根Count Clear 指定數量內容

        //--------------------------
        // 20200214 : 專門將 Channel 複製及貼上功能

        public static int[,] CopyListArray = new int[4, 140];   // 20200214 : 140其實為ScanChannelListParameter的1~140的對應
        /// <summary>
        /// Copy and paste lists keep an int array and a string array in parallel at the same
        /// [instrument, entry] index. Each total count starts at 0 and stays within 0 to 140.
        /// </summary>
        public static string[,] CopyListArrayString = new string[4, 140]; // 20200214 : 140其實為 Slot 1~4 + Row 1~20 + Col 1~2
        public static int[] CopyListTotalCount = new int[4];    // 最大140ch
        public static int[,] PasteListArray = new int[4, 140];   // 20200214 : 140其實為ScanChannelListParameter的1~140的對應+
        public static string[,] PasteListArrayString = new string[4, 140]; // 20200214 : 140其實為 Slot 1~4 + Row 1~20 + Col 1~2
        public static int[] PasteListTotalCount = new int[4]; // 最大140ch
        //--------------------------
        // 20200323 : 專門做 Data Log File to Excel Export 功能

        public static int[] FileExportExeclFormat = new int[4] {1, 1, 1, 1};
        /// <summary>
        /// The format starts at 1 for every instrument. The change, start and OK flags start false.
        /// </summary>
        public static bool[] FileExportChannelisChangeFlag = new bool[4];
        public static bool[] FileExportStartFlag = new bool[4];
        public static bool[] FileExportOkFlag = new bool[4];
        /// <summary>
        /// Load and save paths and names per instrument, null until chosen.
        /// </summary>
        public static string[] FileExportLoadFilePath = new string[4];    // LoadFile 檔案路徑
        public static string[] FileExportLoadFileName = new string[4];    // LoadFile 檔名
        public static string[] FileExportLoadFileNameSave = new string[4];    // LoadFile 檔名
        public static string[] FileExportSaveFilePath = new string[4];    // Export excel 路徑名稱
        public static string[] FileExportSaveFileName = new string[4];    // Export excel 檔名
        /// <summary>
        /// Rename count per instrument, starting at 0.
        /// </summary>
        public static long[] FileExportSaveFileNameCount = new long[4];   // Export excel file count for rename
        /// <summary>
        /// Channel and sub counts start at 0 per instrument.
        /// </summary>
        public static long[] FileExportTotalChannelCount = new long[4];
        public static long[] FileExportTotalSubCount = new long[4];
        /// <summary>
        /// The maximum and its saved copy both start at 50000 and are separate arrays.
        /// </summary>
        public static long[] FileExportFileMaxNumber = new long[4] { 50000, 50000, 50000, 50000 };    // 由 FileListExportFileExcelFilePathBrowse 得知
        public static long[] FileExportFileMaxNumberSave = new long[4] { 50000, 50000, 50000, 50000 };    // save by D1
        /// <summary>
        /// Both export content flags start true for every instrument.
        /// </summary>
        public static bool[] FileExportMeasurValueFlag = new bool[4] { true, true, true, true };
        public static bool[] FileExportAlarmStatusFlag = new bool[4] { true, true, true, true };

        /// <summary>
        /// Same [instrument, 140] shape as the trend chart display list, with its own count below.
        /// </summary>
        public static TrendChartChannelParameter[,] FileExportChannelDisplay = new TrendChartChannelParameter[4,140];    // 趨勢圖數據顯示通道
        public static int[] FileExportChannelDisplayTotalCount = new int[4];

        // 20200509 : 新增顯示 LoadTime,LoadDuration,ExportTime,ExportDuration
        public static long[] FileExportElapsedTime = new long[4];     // Export excel mS

        // 20200516 : 新增多視窗跳出
        public static MultiControl MultiControlMDI;
        /// <summary>
        /// The MDI reference starts null, the window count at 0, and MultiInfoMoreFlag false.
        /// </summary>
        public static int MultiOpenWindowCount;
        public static bool MultiInfoMoreFlag;

        /// <summary>
        /// The all-start and all-stop send flags are single values. The per-instrument flags below
        /// start false.
        /// </summary>
        public static bool MultiAllStartSendFlag;
        public static bool MultiAllStopSendFlag;

        public static bool[] MultiStartSendFlag = new bool[4];
        public static bool[] MultiStopSendFlag = new bool[4];
        
        // 20200602 : Add Test Method 
        public static string[] ScanStartMethodString = new string[4];
        /// <summary>
        /// Method and interval text per instrument, null until filled.
        /// </summary>
        public static string[] ScanEndMethodString = new string[4];
        public static string[] ScanIntervalString = new string[4];

        //-----------------------------------------
        // 20200615 : For Setting File Save
        public static System.Configuration.Configuration Config;

        /// <summary>
        /// The array length of 4 comes from the four initial values, matching the other
        /// per-instrument arrays.
        /// </summary>
        public static long[] GraphRefeshCount = new long[] {0,0,0,0};
        /// <summary>
        /// Debug step codes per instrument, starting at 0.
        /// </summary>
        public static int[] StartDebugStepFlag = new int[4] ;

        //-----------------------------------------
        // Names of the numbers that the per-slot / per-instrument methods write as literals.

        // Function : index in Form1.FunctionString
        // 0 OFF, 1 DCV, 2 ACV, 3 DCI, 4 ACI, 5 OHM, 6 OHM4, 7 FREQ, 8 PERIOD, 9 DIODE, 10 TEMP, 11 CAP, 12 STRAIN, 13 COMPUTER
        // The range / speed lists follow it : 9 has neither, 10 has the DC speeds only.
        public const int FUNC_DCV = 1, FUNC_ACV = 2, FUNC_DCI = 3, FUNC_ACI = 4, FUNC_2WR = 5, FUNC_2WCOMP = 6,
                         FUNC_FREQ = 7, FUNC_PER = 8, FUNC_RTD = 9, FUNC_TEMP = 10, FUNC_CAP = 11, FUNC_STRAIN = 12;
        /// <summary>
        /// const values are compiled into each place that uses them, so a change here takes effect
        /// only after rebuilding. Several names share one value, for example DCI and DCA are both
        /// 3, and two such names cannot both appear as case labels in one switch because the
        /// compiler rejects duplicate case values.
        /// </summary>
        public const int DCV = 1, ACV = 2, DCI = 3, ACI = 4, OHM = 5, FourW = 6, FREQ = 7, PER = 8, TEMP = 10, CAP = 11, STRAIN = 12;
        public const int DCA = 3, ACA = 4, OHM2 = 5, OHM4 = 6, PERIOD = 8, DIGITAL = 9;
        /// <summary>
        /// Casting to int gives the stored code, for example (int)FunctionModeConst.TEMP is 10.
        /// This enum has no member for 0 or 9, so Enum.IsDefined returns false for those codes.
        /// </summary>
        public enum FunctionModeConst { DCV = 1, ACV = 2, DCI = 3, ACI = 4, RES2 = 5, RES4 = 6, FREQ = 7, PER = 8, TEMP = 10, CAP = 11, STRAIN = 12 }
        /// <summary>
        /// DCV and ON both equal 1, so ToString on that value may return either name. Compare by
        /// value, not by name.
        /// </summary>
        public enum Function { DCV = 1, ON = 1, ACV = 2, DCI = 3, ACI = 4, OHM = 5, OHM4W = 6, FREQtoV = 7, PERtoV = 8, TEMP = 10, CAP = 11, StrainReading = 12 }  // ON : Form1.MatrixFunctionString index
        public enum FunType { DCV = 1, ACV = 2, DCI = 3, ACI = 4, Resist = 5, Resist4 = 6, FREQ = 7, PERIOD = 8, TEMP = 10, CAP = 11, Strain = 12 }
        public enum INST_MESAURE_FUNCTION { VOLT_DC = 1, VOLT_AC = 2, CURR_DC = 3, CURR_AC = 4, RESISTANCE = 5, RESISTANCE_4W = 6, FREQ = 7, PERIOD = 8, TEMPERATURE = 10, CAPACITANCE = 11, SENSOR = 12 }
        /// <summary>
        /// Unlike the other function enums, this one names code 9, matching the DIODE entry in the
        /// list above.
        /// </summary>
        public enum FUNCTION_INDEX { DCVOLTAGE = 1, ACVOLTAGE = 2, DCCURRENT = 3, ACCURRENT = 4, TWOWIRERES = 5, FOURWIRERES = 6, FREQ = 7, PERIOD = 8, DIODE = 9, TEMPERATURE = 10, STRAIN = 12 }
        /// <summary>
        /// The numbers stored are what match the function list above. Where a name here differs
        /// from that list, the value is what counts.
        /// </summary>
        public enum FunctionIndex { DCV = 1, ACV = 2, DCI = 3, ACI = 4, OHM = 5, OHM_4W = 6, FreqV = 7, FreqI = 8, Normal = 9, NONE = 10, Strain_CAP = 11, Strain_5WDCV = 12 }
        public enum eFunctionIndex { NONE = 0, DCV = 1, ACV = 2, DCI = 3, ACI = 4, OHM = 5, OHM2 = 6, FREQ = 7, PERIOD = 8, TCCouple = 9, DIODE = 10, CAP = 11, StrainDCV = 12 }
        /// <summary>
        /// Each code has two names, for example RES2 and T2WIREOHM are both 5. Enum.Parse with
        /// either name gives the same value, and ToString picks one of them.
        /// </summary>
        public enum FunctionEnum
        {
            DCV = 1, ACV = 2, DCI = 3, ACI = 4, RES2 = 5, T2WIREOHM = 5, RES4 = 6, T4WIREOHM = 6, FREQ = 7, ACFREQ = 7, Period = 8, ACPERD = 8,
            TOTALIZE = 9, DCPERD = 9, DIRDIODE = 10, DCFREQ = 10, CAP = 11, CAPACITANCE = 11, STRN = 12, DCVSTRAIN = 12
        }
        /// <summary>
        /// The values here are not contiguous: 1, 3, 5, 6, 9, 10, 12. A cast of any other function
        /// code gives an unnamed value.
        /// </summary>
        public enum FunctionType { VoltageDC = 1, CurrentDC = 3, Res2W = 5, Res4W = 6, Temperature_RTD = 9, Temperature_Diode = 12, Temperature_Thermistor = 10 }  // functions with Auto Zero
        public enum EnumScanSlot1ChannelFunction { DCVoltage = 1 }

        // TempType : 0 TC, 1 RTD, 2 FRTD, 3 THER, 4 FTH ; a 4 wire channel (2, 4) takes its 2 wire pair (1, 3)
        public const int RTD2W = 1, FRTD2W = 2, RTD4W = 3, FRTD4W = 4;
        /// <summary>
        /// Each code has two names, so ToString on a TempType value returns one of the pair. Only
        /// the number is stored.
        /// </summary>
        public enum TempType { RTD = 1, RTD2WireNonRARE = 1, RTD4WIRE = 2, RTD2Wire = 2, Thermistor = 3, RTD4WireNonRARE = 3, Thermistor4wire = 4, RTD4Wire = 4 }
        public enum INST_MESAURE_TEMPERATURE { T2W_THERMISTOR = 1, T4W_THERMISTOR = 2, T2W_2252 = 3, T4W_2252 = 4 }
        public enum TempAlarmPointConst { One = 1, Two = 2, Ch3 = 3, Ch4 = 4 }

        // StrainSenseMethod : 0 voltage (DCV ranges), 1 bridge (OHM ranges) ; StrainSenseConfig 1 takes its pair as 0
        public const int Voltage = 0, Quarter_Bridge = 1, Poisson_Comp = 1, Half_Bridge_1_ramda = 0;
        /// <summary>
        /// StrainSense codes are 0 and 1, so a zeroed field reads as code 0.
        /// </summary>
        public enum eStrainSenseIndex { DCV = 0 }
        public enum StrainSenseMethodType { Instrument = 1, HalfBridge = 1 }
        public enum StrainSenseConfigType { QuarterInstr = 0, Quarter3WireConfig = 0, Quarter = 1, Quarter4WireConfig = 1 }
        public enum StrainSenseMethodConst { HalfBridge = 1 }
        public enum StrainSenseConfigConst { RC = 0, Quarter = 1 }

        /// <summary>
        /// AUTO is 0, the default of a zeroed int, so a range or speed mode that was never set
        /// compares equal to AUTO.
        /// </summary>
        public enum RangeModeConst { AUTO = 0 }
        public enum SpeedModeConst { AUTO = 0 }

        // AlarmMode : index in Form1.AlarmModeString, 0 OFF, 1 Low+High, 2 High, 3 Low
        public const int AlarmOff = 0, AlarmAboveBelow = 1, AlarmAbove = 2, AlarmBelow = 3;
        /// <summary>
        /// These four alarm enums all use 0 to 3. Match them to the AlarmMode list by value, since
        /// that is what is stored.
        /// </summary>
        public enum AlarmModeConst { OFF = 0, HI = 1, LO = 2, INOUT = 3 }
        public enum Alarm_Mode { OFF = 0, HI = 1, LO = 2, HI_LO = 3 }
        public enum AlarmModeEnum { Off = 0, Lo_Hi = 1, Hi = 2, Lo = 3 }
        public enum CH_OUT_ALARM { ALARM_NEVER = 0, ALARM_IN = 1, ALARM_OUT = 2, ALARM_ALL = 3 }
        // AlarmOut : index in Form1.AlarmOutString, 0 Alarm1 ~ 3 Alarm4
        public enum AlarmOutConst { ALARM_OUT1 = 0, ALARM_OUT2 = 1, ALARM_OUT3 = 2, NONE = 3 }
        /// <summary>
        /// Alarm outputs start at 0, so the first output is code 0 and a zeroed field selects it.
        /// </summary>
        public enum Alarm { Alarm1 = 0 }
        public enum CH_DO_OUT { ALARM1 = 0, ALARM2 = 1, ALARM3 = 2, ALARM4 = 3 }

        // Card model : index in Form1.ScanSlotCardLabel
        // 0 NONE, 1 20+2CH Relay MUX, 2 4x8 Matrix, 3 20CH Solid-State, 4 8+2CH HV_HA, 5 40CH Relay, 6 16CH Reed, 7 20CH GPSwitch, 8 Computer
        public const int NONE = 0, MODEL34901A = 1, MODEL34903A = 3, MODEL34907A = 4, MODEL34908A = 6;
        /// <summary>
        /// No member equals 5 or 8, so (CardModelConst)8, the default of ScanSlot4CardModel, is an
        /// unnamed value and Enum.IsDefined returns false for it.
        /// </summary>
        public enum CardModelConst { NONE = 0, S01 = 1, S02 = 2, S03 = 3, S04 = 4, S06 = 6, S07 = 7 }
        public enum Modle { TCPIP_Card = 0, R7710 = 1, R7700_34970A = 2, R7706 = 3, R7730 = 4, R7734 = 6, R7700MTX1114 = 7 }
        public enum CardModelNo { NONE = 0, USB4065_6digit = 1, USB4751 = 2, USB4065_5digit = 3, USB505x = 4, USB4016 = 6, USB465x = 7 }
        public enum CardFunType { type_34903A = 0, type_34904A = 1, type_34901A = 2, type_34907A = 3, type_34905A = 4, type_34902A = 6, type_34908A = 7 }
        public enum SCAN_CARD_MODLE { CARD_2000_ST_20ACV = 1, CARD_2012B_MIX_16_WIRE = 2, CARD_2010_EX_WITHOUT_6WIRE = 3, CARD_2004_ST_60DCV = 4, CARD_2040_WITHOUT_6WIRE = 6, CARD_2070_MIX_GEN3 = 7 }
        public enum CARD1MODEL { MODEL_40CH = 0, MODEL_16AIO = 2, MODEL_31CH = 7 }
        public enum EnumScanSlot2Type1 { DAQ34902A = 0, Chassis = 2, modbus = 7 }
        public enum CONST_SlotIndex { HL = 1, MATRIX = 2, HR = 3, SWITCH_2A = 4, ANALOG = 5, SWITCH_128 = 6, SWITCH_64 = 7 }
        public enum DAQCardIndex { Card2531 = 1, Card2571 = 4 }
        public enum EnumCardModel { HS401 = 1, HS403 = 4 }
        public enum ModuleName { NI_9208 = 2, NI_9481 = 7 }
        /// <summary>
        /// These two values are row counts, not card codes, so arithmetic with them counts rows.
        /// </summary>
        public enum EnumMUXChannelN { ModbusCH = 20, Chassis32CH = 32 }      // rows of card 7 and card 2

        // Calculated channel type (ComputerCHPara.Type) : index in Form1.ComputerFunctionString
        public enum Rack_Opt_Computer
        {
            /// <summary>
            /// The 13 members run from 0 to 12 without gaps, so each value maps directly to a
            /// position in a 13-entry list.
            /// </summary>
            Type_ABS = 0, Type_Max = 1, Type_Min = 2, Type_PN = 3, Type_SingleReal = 4, Type_SigleImaginary = 5, Type_SingleAmplitude = 6,
            Type_SCPI_List = 7, Type_SCPI_PidOutput = 8, Type_SCPI_PidPReal = 9, Type_SCPI_PidPImaginary = 10, Type_SCPI_PidInitialTempReal = 11, Type_Threshhold = 12
        }

        // Instrument 1 ~ 4 : index 0 ~ 3 ; slot 1 ~ 4 : SlotConfigure tab 0 ~ 3 ; ScanMeasureMoreSlotIndex : 1 ~ 3
        public enum EnumInstrument { Instrument_1 = 0, Instrument_2 = 1, Instrument_3 = 2, Instrument_4 = 3 }
        /// <summary>
        /// EnumInstrument and EnumSlotType are zero-based, while SCAN_SLOT_1 to SCAN_SLOT_3 below
        /// start at 1. An array index from a slot constant needs 1 subtracted.
        /// </summary>
        public enum EnumSlotType { SlotType_DAQ = 0, SlotType_GP = 1, SlotType_MP = 2, SlotType_AO = 3 }
        public const int SCAN_SLOT_1 = 1, SCAN_SLOT_2 = 2, SCAN_SLOT_3 = 3;

        // Channel grid columns
        public enum EnumSlot2ChannelSetupDataGrig1
        {
            /// <summary>
            /// No member equals 6, so indexing grid cells by this enum never reaches column 6.
            /// </summary>
            Enable = 0, Ch = 1, Label = 2, Function = 3, Range = 4, Speed = 5, MathEnable = 7, A = 8, B = 9, Unit = 10,
            AlarmMode = 11, AlarmLow = 12, AlarmHigh = 13, AlarmCondition = 14, AlarmDO = 15, Note = 16
        }

        // ThreadWorker SetupFlag 4 : switch channel setup
        public const int SetupDispSwitchControl = 4, Setup62 = 4, REALTIME_INIT = 4, SETUP_MATRIX_SCANCARD = 4;
        /// <summary>
        /// Every setup constant in this group is 4. SetupFlagConst is a nested static class,
        /// reached as Global.SetupFlagConst.SwchClosedOrOpened.
        /// </summary>
        public enum THREAD { THREAD_SWITCH = 4 }
        public enum ThrSetup { L4751ScanSwitchOnOff = 4 }
        public static class SetupFlagConst { public const int SwchClosedOrOpened = 4; }

        // SaveFileNameMode 2 : file name by hand ; ScanStopMode 1 : manual stop
        public enum SaveFileNameModeSelect { People = 2 }
        /// <summary>
        /// SaveFileNameMode starts at 0, not 2, so People mode applies only after it is set.
        /// </summary>
        public enum ScanStopModeSelect { Manual = 1 }

        // Language : Languare value, 0 English, 1 Traditional Chinese, 2 Simplified Chinese
        public const int ENGLISH = 0, TAIWAN = 1, CHINA = 2;
        /// <summary>
        /// Every language constant uses 0, 1 and 2. Being equal, two of them cannot share one
        /// switch as case labels.
        /// </summary>
        public const int English = 0, Chinese = 1, GB = 2;
        public const int Traditional = 1, Simplified = 2, TraditionalChinese = 1, SimplifiedChinese = 2;
        public const int EN = 0, TW = 1, CN = 2, CHT = 1, CHS = 2;
        public const int LANGUARE_US = 0, LANGUARE_CHT = 1, LANGUARE_CHS = 2;
        public const int LanguareIndexENG = 0, LanguareIndexCHT = 1, LanguareIndexCHS = 2;
        public const int LanguareEnglish = 0, LanguareTraditional = 1, LanguareSimplified = 2;
        /// <summary>
        /// A nested static class, so its constants are reached as Global.LanguareSelect.Taiwan and
        /// so on.
        /// </summary>
        public static class LanguareSelect { public const int Taiwan = 1, Traditional = 1, China = 2, Simple = 2; }
        public enum Language { ENG = 0, CHT = 1, CHS = 2 }
        public enum LANGUAGE { LANGUAGE_ENGLISH = 0, LANGUAGE_TRADITIONAL_CHINESE = 1, LANGUAGE_SIMPLIFIED_CHINESE = 2 }
        public enum LanguageList { English = 0, TraditionalChinese = 1, SimpliefiedChinese = 2 }
        public enum LanguareList { English = 0, TW = 1, China = 2 }
        public enum LanguareType { eEnglish_US = 0, eTraditionalChinese = 1, eSimpleChinese = 2 }
        public enum LanguareNumber { TraditionalChinese = 1, SimpleChinese = 2 }
        public enum LanguareEnum { ENGLISH = 0, CHT = 1, CHS = 2 }
        public enum LanguarePack { English = 0, CHT = 1, CHS = 2 }
        public enum LanguareIndex { CHT = 1, CHS = 2 }
        public enum LanguareCode { EN = 0, TC = 1, CS = 2 }
        /// <summary>
        /// C# accepts Unicode letters in identifiers, so these member names compile like any
        /// others.
        /// </summary>
        public enum LanguareMode { English = 0, 繁體中文 = 1, 简体中文 = 2 }
        /// <summary>
        /// Each value has two names here, so ToString on 1 or 2 returns one of the pair.
        /// </summary>
        public enum EnumLanguare { EN = 0, ENGLISH = 0, CHT = 1, CHN = 1, CHS = 2, CN = 2 }
        public enum eLanguareIndex { EN = 0, TW = 1, CN = 2 }
        public enum eLanguage { Tranditional_Chinese = 1, Simplified_Chinese = 2 }
        public enum File_Language { English = 0, HanyuPinyin = 1, SimpleChinese = 2 }
        public enum MULTI_LANGUARE { ENG = 0, CHT = 1, CHS = 2 }
        /// <summary>
        /// This Language enum is nested in UIShow and is reached as Global.UIShow.Language,
        /// separate from Global.Language above.
        /// </summary>
        public static class UIShow { public enum Language { English_US = 0, Cht_Tw = 1, Cht_Chn = 2 } }
    }


}
