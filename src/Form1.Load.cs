/*
 * Sets up the data-logger main window when it loads. It fixes the UI thread's culture, loads the
 * per-user settings (writing defaults on a first run), and applies the saved language. It then
 * puts every per-instrument control and shared Global array into a starting state. Nearly all
 * state lives in static Global arrays indexed 0 to 3, one entry per instrument, and in four
 * parallel sets of controls numbered 1 to 4, so each step is written out once per instrument.
 * Order matters: settings are read before the language is applied, SetLanguage runs before the
 * scan-method strings are copied from radio-button text, and each graph is emptied before its 140
 * plots are added so that plot indices match the stored colour table. Most of the method then
 * writes default measurement parameters into every channel of the four slot parameter tables, and
 * any exception stops the remaining steps and is reported in a message box captioned in the
 * current language.
 */
namespace DAQ_Data_Logger
{
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Load handler that does all first-time setup for the form in one pass inside a single try
        /// block. It runs on the UI thread that owns the form, so the Invoke calls further down run
        /// their delegates at once and in the written order. Setup cannot be resumed part-way: if a
        /// step throws, every control and Global entry handled after that step keeps whatever state
        /// it had before Load, and the user sees only the error box from the catch.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Every step below shares this one try. An exception thrown by a property setter, a
            // settings read or a helper stops the method at that point, nothing after it runs, and
            // the catch at the end reports the message with a caption in whatever language
            // Global.Languare holds at that moment.
            try
            {
                // The local time is read once. DateTime.Year gives the Gregorian year no matter
                // which calendar the thread culture uses, so the test below compares a Gregorian
                // year number against 1911.
                DateTime now = DateTime.Now;
                if (now.Year < 1911)
                {
                    CultureTWFlag = true;
                }
                else
                {
                    CultureTWFlag = false;
                }
                // CultureTWFlag is true from this line on, whichever branch ran above, and that is
                // the value the rest of the program reads.
                CultureTWFlag = true;
                // A new en-US culture is constructed, rather than fetched as a shared read-only
                // instance, because only a culture built with the constructor can have its
                // DateTimeFormat changed. The three pattern setters below would throw
                // InvalidOperationException on a read-only one. The result writes dates as a
                // four-digit year, month and day joined by slashes, and times on a 24-hour clock.
                CultureInfo provider = new CultureInfo("en-US");
                provider.DateTimeFormat.ShortDatePattern = "yyyy/MM/dd";
                // ShortTimePattern drops milliseconds and uses HH, so 2 pm shows as 14:00:00
                // instead of a 12-hour form with an AM/PM marker.
                provider.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
                // LongTimePattern adds milliseconds. A general DateTime.ToString() on this thread
                // joins ShortDatePattern and LongTimePattern, so it yields yyyy/MM/dd
                // HH:mm:ss.fff. For example, a time of 14:05:09 plus 123 ms prints its time part
                // as 14:05:09.123.
                provider.DateTimeFormat.LongTimePattern = "HH:mm:ss.fff";
                // The Gregorian calendar is set explicitly so the year in formatted dates is the
                // ordinary Gregorian year, in contrast with cultureTW below.
                provider.DateTimeFormat.Calendar = new GregorianCalendar();
                // Both cultures are set only on the thread running Load. Threads started elsewhere
                // keep their own culture. Number parsing and formatting on this thread also follow
                // en-US, so text fields are read with a decimal point, not a comma.
                Thread.CurrentThread.CurrentCulture = provider;
                Thread.CurrentThread.CurrentUICulture = provider;
                // cultureTW is a separate culture object whose calendar becomes TaiwanCalendar,
                // where year 1 is Gregorian 1912. The Calendar setter throws
                // ArgumentOutOfRangeException if that culture does not list TaiwanCalendar among
                // its optional calendars. That would end the load through the catch before the
                // settings are read.
                this.cultureTW.DateTimeFormat.Calendar = new TaiwanCalendar();
                // The date-format status label starts empty and hidden, and nothing later in Load
                // shows it.
                this.DateFormattoolStripStatusLabel.Text = "";
                this.DateFormattoolStripStatusLabel.Visible = false;
                // The pre-load menu flag starts false, and Load never sets it back to true.
                Global.PreLoadMenuEnableFlag = false;
                // The language menu's visibility follows Global.LanguareMenuEnableFlag. When that
                // flag is false the menu is hidden and, further down, the saved language setting
                // is not read either.
                this.languareToolStripMenuItem.Visible = Global.LanguareMenuEnableFlag;
                this.trendChartInfoWindowsToolStripMenuItem.Visible = true;
                // The per-user configuration (roaming and local) is opened so that its user.config
                // path is known. The Configuration object is kept in Global.Config. FilePath names
                // the file even when the file does not exist yet, which is what the next test
                // relies on.
                Global.Config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                // If user.config is missing, this is the first run for this user. The settings get
                // known starting values and are saved, which writes the file, so the next start
                // skips this block and keeps whatever the user changed.
                if (!File.Exists(Global.Config.FilePath))
                {
                    // Language 0 falls to the default case of the switch below, so a first run
                    // shows the English status text unless another value was already in
                    // Global.Languare and the language menu is disabled.
                    Properties.Settings.Default.Languare = 0;
                    Properties.Settings.Default.DemoTest = false;
                    // Instrument names start as a single space, not an empty string. These four
                    // values reach Global.InstrumentLastNameString right after this block.
                    Properties.Settings.Default.Instrument1 = " ";
                    Properties.Settings.Default.Instrument2 = " ";
                    Properties.Settings.Default.Instrument3 = " ";
                    Properties.Settings.Default.Instrument4 = " ";
                    // The twelve card-model settings cover slots 1 to 3 for each of the four
                    // instruments, and all start at 0.
                    Properties.Settings.Default.Instrument1Slot1CardModel = 0;
                    Properties.Settings.Default.Instrument1Slot2CardModel = 0;
                    Properties.Settings.Default.Instrument1Slot3CardModel = 0;
                    Properties.Settings.Default.Instrument2Slot1CardModel = 0;
                    Properties.Settings.Default.Instrument2Slot2CardModel = 0;
                    Properties.Settings.Default.Instrument2Slot3CardModel = 0;
                    Properties.Settings.Default.Instrument3Slot1CardModel = 0;
                    Properties.Settings.Default.Instrument3Slot2CardModel = 0;
                    Properties.Settings.Default.Instrument3Slot3CardModel = 0;
                    Properties.Settings.Default.Instrument4Slot1CardModel = 0;
                    Properties.Settings.Default.Instrument4Slot2CardModel = 0;
                    Properties.Settings.Default.Instrument4Slot3CardModel = 0;
                    // Save persists the defaults and creates the user.config file whose absence
                    // triggered this block.
                    Properties.Settings.Default.Save();
                }
                // The saved instrument names are copied into the shared array at indices 0 to 3,
                // one per instrument. This happens on every start, whether the values came from an
                // earlier run or from the defaults just written.
                Global.InstrumentLastNameString[0] = Properties.Settings.Default.Instrument1;
                Global.InstrumentLastNameString[1] = Properties.Settings.Default.Instrument2;
                Global.InstrumentLastNameString[2] = Properties.Settings.Default.Instrument3;
                Global.InstrumentLastNameString[3] = Properties.Settings.Default.Instrument4;
                // Demo mode (readings generated by the program, no instrument) as the setting holds it.
                Global.DemoTest = Properties.Settings.Default.DemoTest;
                // The saved language is applied only when the language menu is enabled. Otherwise
                // Global.Languare keeps the value it held before Load, and that value decides both
                // SetLanguage and the switch below.
                if (Global.LanguareMenuEnableFlag)
                {
                    Global.Languare = Properties.Settings.Default.Languare;
                }
                // SetLanguage runs before the switch. The connection string and status prefix set
                // by the switch are therefore the values left in place after both have run.
                this.SetLanguage(Global.Languare);
                // Value 1 selects the Traditional Chinese strings and 2 selects the Simplified
                // Chinese ones. Any other value, including the first-run 0 or an unexpected saved
                // number, selects the English ones, so an out-of-range setting cannot leave these
                // two texts unset.
                switch (Global.Languare)
                {
                    case 1:
                        Global.ConnectStatus[0] = "已斷線";
                        this.toolStripStatusLabel1.Text = "狀態 :";
                        break;

                    case 2:
                        Global.ConnectStatus[0] = "已断线";
                        this.toolStripStatusLabel1.Text = "状态 :";
                        break;

                    default:
                        Global.ConnectStatus[0] = "DisConnect";
                        this.toolStripStatusLabel1.Text = "Status :";
                        break;
                }
                // The first instrument, index 0, is selected at startup. The status label shows
                // the index 1-based, so index 0 displays as "1".
                Global.IDNIndex = 0;
                this.SwitchInstrumenttoolStripStatusLabel.Text = ((Global.IDNIndex + 1)).ToString();
                // The string returned by GetOS is stored in Global.WindowVersionString for other
                // code to read.
                Global.WindowVersionString = this.GetOS();
                // With OwnerDrawFixed, every tab has the same size and the control raises DrawItem
                // for each tab instead of drawing the captions itself. The tab captions of these
                // nine tab controls appear only as a DrawItem handler paints them.
                this.InstrumentTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.ConfigureChannels1.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.ConfigureChannels2.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.ConfigureChannels3.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.ConfigureChannels4.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.SlotConfigure1.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.SlotConfigure2.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.SlotConfigure3.DrawMode = TabDrawMode.OwnerDrawFixed;
                this.SlotConfigure4.DrawMode = TabDrawMode.OwnerDrawFixed;
                // All four instruments start with the user's Documents folder
                // (SpecialFolder.Personal) as their file path. Each entry gets its own call
                // result, and strings are immutable, so assigning a new path to one instrument
                // later leaves the other three unchanged.
                Global.PersonalFilePath[0] = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Global.PersonalFilePath[1] = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Global.PersonalFilePath[2] = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                Global.PersonalFilePath[3] = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // When the beta flag is set, the beta suffix is appended directly to the version
                // text with no separator between them.
                if (Global.SoftwareBetaVersion)
                {
                    this.VersionStatusLabel.Text = Global.SoftwareVersion + Global.SoftwareBetaVersionString;
                }
                else
                {
                    this.VersionStatusLabel.Text = Global.SoftwareVersion;
                }
                // The five diagnostic labels (read count, a second debug label, and the three VISA
                // error counters) are shown or hidden together under one flag, so they never
                // appear partly.
                if (Global.StatusBarDebugDisplayFlag)
                {
                    this.ReadCounttoolStripStatusLabel.Visible = true;
                    this.Debug2toolStripStatusLabel.Visible = true;
                    this.VisaTimeoutErrortoolStripStatusLabel.Visible = true;
                    this.VisaOtherErrortoolStripStatusLabel.Visible = true;
                    this.VisaReadErrorCounttoolStripStatusLabel.Visible = true;
                }
                else
                {
                    this.ReadCounttoolStripStatusLabel.Visible = false;
                    this.Debug2toolStripStatusLabel.Visible = false;
                    this.VisaTimeoutErrortoolStripStatusLabel.Visible = false;
                    this.VisaOtherErrortoolStripStatusLabel.Visible = false;
                    this.VisaReadErrorCounttoolStripStatusLabel.Visible = false;
                }
                // The copy count for the first instrument is set to zero just before the test, so
                // the Paste menu item always starts disabled when Load reaches this point.
                Global.CopyListTotalCount[0] = 0;
                if (Global.CopyListTotalCount[0] > 0)
                {
                    this.PasteToolStripMenuItem.Enabled = true;
                }
                else
                {
                    this.PasteToolStripMenuItem.Enabled = false;
                }
                // In each of the three flag arrays below, only index 0 is true, matching the first
                // instrument selected above. The other three instruments start with their
                // interface, demo interface and tab flags off.
                Global.InterfaceTabControl[0] = true;
                Global.InterfaceTabControl[1] = false;
                Global.InterfaceTabControl[2] = false;
                Global.InterfaceTabControl[3] = false;
                Global.DemoInterfaceTabControl[0] = true;
                Global.DemoInterfaceTabControl[1] = false;
                Global.DemoInterfaceTabControl[2] = false;
                Global.DemoInterfaceTabControl[3] = false;
                Global.InstrumentTabEnableFlag[0] = true;
                Global.InstrumentTabEnableFlag[1] = false;
                Global.InstrumentTabEnableFlag[2] = false;
                Global.InstrumentTabEnableFlag[3] = false;
                // Each instrument page is given the instrument tab control as its parent, so all
                // four pages belong to that control at startup. Setting Parent to the control a
                // page already belongs to leaves the page where it is.
                this.Instrument1TabPage.Parent = this.InstrumentTabControl;
                this.Instrument2TabPage.Parent = this.InstrumentTabControl;
                this.Instrument3TabPage.Parent = this.InstrumentTabControl;
                this.Instrument4TabPage.Parent = this.InstrumentTabControl;
                // The range, speed, alarm-mode and alarm-out tables are built once here and kept
                // in fields. The integer argument chooses which table each helper returns, and
                // each result is stored only in the field it is assigned to.
                this.ScanDCVRangeTable = this.GetRangeTable(1);
                this.ScanACVRangeTable = this.GetRangeTable(2);
                this.ScanOHMRangeTable = this.GetRangeTable(5);
                this.ScanDCIRangeTable = this.GetRangeTable(3);
                this.ScanACIRangeTable = this.GetRangeTable(4);
                this.ScanCAPRangeTable = this.GetRangeTable(11);
                // The ranges and speeds for argument 0 are also kept, in their own fields, next to
                // the specific ones.
                this.ScanNONERangeTable = this.GetRangeTable(0);
                this.ScanDCSpeedTable = this.GetSpeedTable(1);
                this.ScanACSpeedTable = this.GetSpeedTable(2);
                this.ScanFREQSpeedTable = this.GetSpeedTable(7);
                this.ScanNONESpeedTable = this.GetSpeedTable(0);
                this.ScanAlarmModeTable = this.GetAlarmModeTable(0, 0);
                this.ScanAlarmOutTable = this.GetAlarmOutTable(0, 0);
                // GetDataLogTable is called once per instrument, so each of the four MeasureTable
                // entries holds the result of its own call.
                this.MeasureTable[0] = this.GetDataLogTable();
                this.MeasureTable[1] = this.GetDataLogTable();
                this.MeasureTable[2] = this.GetDataLogTable();
                this.MeasureTable[3] = this.GetDataLogTable();
                // Invoke called from the thread that owns the form runs the delegate synchronously
                // before returning. These calls therefore behave as ordinary calls in order: grid
                // data sources for each instrument, then the count and file-name displays, the
                // start-event setup, the enabled-channel lists, and finally the graph and
                // histogram view tools.
                this.Invoke(new EnableSlot1DataGridViewSourceHandler(this.EnableSlot1DataGridViewSource1), new object[] { true });
                this.Invoke(new EnableScanDataDataGridViewSourceHandler(this.EnableScanDataDataGridViewSource1), new object[] { true });
                this.Invoke(new EnableSlot1DataGridViewSourceHandler(this.EnableSlot1DataGridViewSource2), new object[] { true });
                this.Invoke(new EnableScanDataDataGridViewSourceHandler(this.EnableScanDataDataGridViewSource2), new object[] { true });
                this.Invoke(new EnableSlot1DataGridViewSourceHandler(this.EnableSlot1DataGridViewSource3), new object[] { true });
                this.Invoke(new EnableScanDataDataGridViewSourceHandler(this.EnableScanDataDataGridViewSource3), new object[] { true });
                this.Invoke(new EnableSlot1DataGridViewSourceHandler(this.EnableSlot1DataGridViewSource4), new object[] { true });
                this.Invoke(new EnableScanDataDataGridViewSourceHandler(this.EnableScanDataDataGridViewSource4), new object[] { true });
                // Each instrument's count and file-name display is refreshed by its own numbered
                // method, and all four receive the argument true.
                this.Invoke(new UpdateCountFileNameHandler(this.UpdateCountFileName1), new object[] { true });
                this.Invoke(new UpdateCountFileNameHandler(this.UpdateCountFileName2), new object[] { true });
                this.Invoke(new UpdateCountFileNameHandler(this.UpdateCountFileName3), new object[] { true });
                this.Invoke(new UpdateCountFileNameHandler(this.UpdateCountFileName4), new object[] { true });
                // StartEventSetup has no per-instrument number, so it is invoked once for all four
                // instruments.
                this.Invoke(new StartEventSetupHandler(this.StartEventSetup), new object[] { true });
                // The enabled-channel list strings are built per instrument. At this point the
                // channel parameter tables have not yet had the defaults written further down.
                this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString1), new object[] { true });
                this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString2), new object[] { true });
                this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString3), new object[] { true });
                this.Invoke(new ScanChannelEnableListStringHandler(this.ScanChannelEnableListString4), new object[] { true });
                // The graph view tools receive false, while the histogram view tools below receive
                // true. The argument is passed unchanged to each method.
                this.Invoke(new UpdateGroupBoxHandler(this.GraphViewToolClear1), new object[] { false });
                this.Invoke(new UpdateGroupBoxHandler(this.GraphViewToolClear2), new object[] { false });
                this.Invoke(new UpdateGroupBoxHandler(this.GraphViewToolClear3), new object[] { false });
                this.Invoke(new UpdateGroupBoxHandler(this.GraphViewToolClear4), new object[] { false });
                this.Invoke(new UpdateGroupBoxHandler(this.HistogramViewToolClear1), new object[] { true });
                this.Invoke(new UpdateGroupBoxHandler(this.HistogramViewToolClear2), new object[] { true });
                this.Invoke(new UpdateGroupBoxHandler(this.HistogramViewToolClear3), new object[] { true });
                this.Invoke(new UpdateGroupBoxHandler(this.HistogramViewToolClear4), new object[] { true });
                // The buffer size is cast to decimal and written before Minimum and Maximum are
                // changed, so it must already fit the range set in the designer. A value outside
                // that range throws ArgumentOutOfRangeException and ends the load. After that,
                // raising Minimum to 10 or changing Maximum moves Value into the new range if it
                // falls outside.
                this.GraphRecentBufferSize1NumericUpDown.Value = (decimal) Global.GraphDisplayBufferSize[0];
                this.GraphRecentBufferSize2NumericUpDown.Value = (decimal) Global.GraphDisplayBufferSize[1];
                this.GraphRecentBufferSize3NumericUpDown.Value = (decimal) Global.GraphDisplayBufferSize[2];
                this.GraphRecentBufferSize4NumericUpDown.Value = (decimal) Global.GraphDisplayBufferSize[3];
                // Ten is the smallest buffer size the user can choose. A stored size below 10 that
                // passed the designer range is raised to 10 by this setter.
                this.GraphRecentBufferSize1NumericUpDown.Minimum = 10;
                this.GraphRecentBufferSize2NumericUpDown.Minimum = 10;
                this.GraphRecentBufferSize3NumericUpDown.Minimum = 10;
                this.GraphRecentBufferSize4NumericUpDown.Minimum = 10;
                // Each instrument's upper bound comes from its own entry of
                // GraphDisplayBufferMaxNumber, so the four controls can allow different maximum
                // sizes.
                this.GraphRecentBufferSize1NumericUpDown.Maximum = (decimal) Global.GraphDisplayBufferMaxNumber[0];
                this.GraphRecentBufferSize2NumericUpDown.Maximum = (decimal) Global.GraphDisplayBufferMaxNumber[1];
                this.GraphRecentBufferSize3NumericUpDown.Maximum = (decimal) Global.GraphDisplayBufferMaxNumber[2];
                this.GraphRecentBufferSize4NumericUpDown.Maximum = (decimal) Global.GraphDisplayBufferMaxNumber[3];
                // Histogram enable states and bin counts are copied from the Global arrays as they
                // stand. Like the buffer sizes, each bin count must fit the NumericUpDown's
                // designer range, or the setter throws.
                this.HistogramEnable1CheckBox.Checked = Global.HistogramDisplayEnable[0];
                this.HistogramEnable2CheckBox.Checked = Global.HistogramDisplayEnable[1];
                this.HistogramEnable3CheckBox.Checked = Global.HistogramDisplayEnable[2];
                this.HistogramEnable4CheckBox.Checked = Global.HistogramDisplayEnable[3];
                this.HistogramBins1NumericUpDown.Value = (decimal) Global.HistogramBinsNumber[0];
                this.HistogramBins2NumericUpDown.Value = (decimal) Global.HistogramBinsNumber[1];
                this.HistogramBins3NumericUpDown.Value = (decimal) Global.HistogramBinsNumber[2];
                this.HistogramBins4NumericUpDown.Value = (decimal) Global.HistogramBinsNumber[3];
                // With InteractionModeDefault set to None, a plain mouse action on a Measurement
                // Studio graph does no default zoom or pan.
                this.waveformGraph1.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.None;
                this.waveformGraph2.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.None;
                this.waveformGraph3.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.None;
                this.waveformGraph4.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.None;
                // The X scale lower limit starts at 0 for every instrument.
                Global.GraphXScaleLowScale[0] = 0.0;
                Global.GraphXScaleLowScale[1] = 0.0;
                Global.GraphXScaleLowScale[2] = 0.0;
                Global.GraphXScaleLowScale[3] = 0.0;
                // The X upper limit is the display buffer size read as a double. With a buffer of
                // 1000, the limit is 1000 and its text box shows 1.00000E+03.
                Global.GraphXScaleHighScale[0] = Global.GraphDisplayBufferSize[0];
                Global.GraphXScaleHighScale[1] = Global.GraphDisplayBufferSize[0];
                Global.GraphXScaleHighScale[2] = Global.GraphDisplayBufferSize[0];
                Global.GraphXScaleHighScale[3] = Global.GraphDisplayBufferSize[0];
                // The en-US culture is passed explicitly, so the decimal point stays a point
                // whatever the thread culture is later. With this pattern, 0.0 formats as
                // 0.00000E+00: five mantissa decimals and a signed exponent of at least two
                // digits.
                this.GraphXScaleLowScale1TextBox.Text = Global.GraphXScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleLowScale2TextBox.Text = Global.GraphXScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleLowScale3TextBox.Text = Global.GraphXScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleLowScale4TextBox.Text = Global.GraphXScaleLowScale[3].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleHighScale1TextBox.Text = Global.GraphXScaleHighScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleHighScale2TextBox.Text = Global.GraphXScaleHighScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleHighScale3TextBox.Text = Global.GraphXScaleHighScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphXScaleHighScale4TextBox.Text = Global.GraphXScaleHighScale[3].ToString("0.00000E+00", new CultureInfo("en-US"));
                // The primary Y scale starts from -1 to 1. With the same pattern, these appear in
                // the text boxes below as -1.00000E+00 and 1.00000E+00.
                Global.GraphPriYScaleLowScale[0] = -1.0;
                Global.GraphPriYScaleLowScale[1] = -1.0;
                Global.GraphPriYScaleLowScale[2] = -1.0;
                Global.GraphPriYScaleLowScale[3] = -1.0;
                Global.GraphPriYScaleHighScale[0] = 1.0;
                Global.GraphPriYScaleHighScale[1] = 1.0;
                Global.GraphPriYScaleHighScale[2] = 1.0;
                Global.GraphPriYScaleHighScale[3] = 1.0;
                this.GraphPriYScaleLowScale1TextBox.Text = Global.GraphPriYScaleLowScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleLowScale2TextBox.Text = Global.GraphPriYScaleLowScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleLowScale3TextBox.Text = Global.GraphPriYScaleLowScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleLowScale4TextBox.Text = Global.GraphPriYScaleLowScale[3].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleHighScale1TextBox.Text = Global.GraphPriYScaleHighScale[0].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleHighScale2TextBox.Text = Global.GraphPriYScaleHighScale[1].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleHighScale3TextBox.Text = Global.GraphPriYScaleHighScale[2].ToString("0.00000E+00", new CultureInfo("en-US"));
                this.GraphPriYScaleHighScale4TextBox.Text = Global.GraphPriYScaleHighScale[3].ToString("0.00000E+00", new CultureInfo("en-US"));
                // With AutoScaleLoose, both axes of every graph follow the plotted data and round
                // their limits outward to convenient values instead of holding fixed limits.
                this.waveformGraph1.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph2.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph3.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph4.XAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph1.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph2.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph3.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                this.waveformGraph4.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
                // The auto-scale checkboxes are checked to match the AutoScaleLoose mode just set
                // on every axis.
                this.GraphPriXScaleAuto1CheckBox.Checked = true;
                this.GraphPriXScaleAuto2CheckBox.Checked = true;
                this.GraphPriXScaleAuto3CheckBox.Checked = true;
                this.GraphPriXScaleAuto4CheckBox.Checked = true;
                this.GraphPriYScaleAuto1CheckBox.Checked = true;
                this.GraphPriYScaleAuto2CheckBox.Checked = true;
                this.GraphPriYScaleAuto3CheckBox.Checked = true;
                this.GraphPriYScaleAuto4CheckBox.Checked = true;
                // All sixteen manual limit text boxes (X low and high, Y low and high, for four
                // instruments) are disabled to match the checked auto-scale boxes, so the values
                // written into them above can only be read.
                this.GraphXScaleLowScale1TextBox.Enabled = false;
                this.GraphXScaleLowScale2TextBox.Enabled = false;
                this.GraphXScaleLowScale3TextBox.Enabled = false;
                this.GraphXScaleLowScale4TextBox.Enabled = false;
                this.GraphXScaleHighScale1TextBox.Enabled = false;
                this.GraphXScaleHighScale2TextBox.Enabled = false;
                this.GraphXScaleHighScale3TextBox.Enabled = false;
                this.GraphXScaleHighScale4TextBox.Enabled = false;
                this.GraphPriYScaleLowScale1TextBox.Enabled = false;
                this.GraphPriYScaleLowScale2TextBox.Enabled = false;
                this.GraphPriYScaleLowScale3TextBox.Enabled = false;
                this.GraphPriYScaleLowScale4TextBox.Enabled = false;
                this.GraphPriYScaleHighScale1TextBox.Enabled = false;
                this.GraphPriYScaleHighScale2TextBox.Enabled = false;
                this.GraphPriYScaleHighScale3TextBox.Enabled = false;
                this.GraphPriYScaleHighScale4TextBox.Enabled = false;
                // Index 0 requires at least one item in each of these eight combo boxes. An empty
                // list would make the setter throw ArgumentOutOfRangeException and end the load.
                this.LogViewPageMaxNumberToolStripComboBox1.SelectedIndex = 0;
                this.LogViewPageMaxNumberToolStripComboBox2.SelectedIndex = 0;
                this.LogViewPageMaxNumberToolStripComboBox3.SelectedIndex = 0;
                this.LogViewPageMaxNumberToolStripComboBox4.SelectedIndex = 0;
                this.LogViewPageMaxNumber1ToolStripComboBox1.SelectedIndex = 0;
                this.LogViewPageMaxNumber1ToolStripComboBox2.SelectedIndex = 0;
                this.LogViewPageMaxNumber1ToolStripComboBox3.SelectedIndex = 0;
                this.LogViewPageMaxNumber1ToolStripComboBox4.SelectedIndex = 0;
                // Only the two cursors X1Cursor1 and X1Cursor2 get the empty-square point style
                // here.
                this.X1Cursor1.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
                this.X1Cursor2.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
                // Every instrument's primary cursor label takes X1Cursor1's colour, and every
                // secondary label takes X1Cursor2's colour. Each readout therefore matches its
                // cursor by colour.
                this.PriCursorValue1Label.ForeColor = this.X1Cursor1.Color;
                this.PriCursorValue2Label.ForeColor = this.X1Cursor1.Color;
                this.PriCursorValue3Label.ForeColor = this.X1Cursor1.Color;
                this.PriCursorValue4Label.ForeColor = this.X1Cursor1.Color;
                this.SecCursorValue1Label.ForeColor = this.X1Cursor2.Color;
                this.SecCursorValue2Label.ForeColor = this.X1Cursor2.Color;
                this.SecCursorValue3Label.ForeColor = this.X1Cursor2.Color;
                this.SecCursorValue4Label.ForeColor = this.X1Cursor2.Color;
                // Clearing first makes the plots added below take indices 0 to 139 on each graph,
                // so Plots[j] is the j-th plot created in the loop. The colour capture loops
                // depend on that index match.
                this.waveformGraph1.Plots.Clear();
                this.waveformGraph2.Plots.Clear();
                this.waveformGraph3.Plots.Clear();
                this.waveformGraph4.Plots.Clear();
                // One array of 140 references is reused for all four graphs, but each loop fills
                // it with new WaveformPlot objects, so no plot instance is shared between graphs.
                // The number 140 equals 40 + 40 + 40 + 20, the channel counts that the four slot
                // parameter loops further down cover.
                NationalInstruments.UI.WaveformPlot[] plotArray = new NationalInstruments.UI.WaveformPlot[140];
                for (int i = 0; i < 140; i++)
                {
                    plotArray[i] = new NationalInstruments.UI.WaveformPlot();
                    // LineStep.None joins consecutive points with straight segments instead of
                    // horizontal-then-vertical steps.
                    plotArray[i].LineStep = NationalInstruments.UI.LineStep.None;
                    // HistoryCapacity limits how many points each plot keeps.
                    plotArray[i].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph1.Plots.Add(plotArray[i]);
                }
                // Colours are read back after the plots have joined the graph and are stored by
                // graph row and plot column. Row 0 holds graph 1's 140 line colours, and the flag
                // below marks that row as filled.
                for (int j = 0; j < 140; j++)
                {
                    Global.TrendChartLineColorInitArray[0, j] = this.waveformGraph1.Plots[j].LineColor;
                }
                Global.TrendChartLineColorArrayInitFlg[0] = true;
                // The second graph gets its own 140 new plots. The array slots now point at these,
                // and the graph-1 plots stay in graph 1.
                for (int k = 0; k < 140; k++)
                {
                    plotArray[k] = new NationalInstruments.UI.WaveformPlot();
                    plotArray[k].LineStep = NationalInstruments.UI.LineStep.None;
                    plotArray[k].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph2.Plots.Add(plotArray[k]);
                }
                // Row 1 of the colour table records graph 2's line colours in plot order. Its flag
                // is set only after all 140 have been read.
                for (int m = 0; m < 140; m++)
                {
                    Global.TrendChartLineColorInitArray[1, m] = this.waveformGraph2.Plots[m].LineColor;
                }
                Global.TrendChartLineColorArrayInitFlg[1] = true;
                // The third graph's 140 plots are created and added the same way.
                for (int n = 0; n < 140; n++)
                {
                    plotArray[n] = new NationalInstruments.UI.WaveformPlot();
                    plotArray[n].LineStep = NationalInstruments.UI.LineStep.None;
                    plotArray[n].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph3.Plots.Add(plotArray[n]);
                }
                // Row 2 takes graph 3's colours. If this loop throws, flag 2 stays as it was and
                // the catch ends the load.
                for (int num5 = 0; num5 < 140; num5++)
                {
                    Global.TrendChartLineColorInitArray[2, num5] = this.waveformGraph3.Plots[num5].LineColor;
                }
                Global.TrendChartLineColorArrayInitFlg[2] = true;
                // The fourth graph's 140 plots are created last, and after this loop the array
                // holds references only to graph 4's plots.
                for (int num6 = 0; num6 < 140; num6++)
                {
                    plotArray[num6] = new NationalInstruments.UI.WaveformPlot();
                    plotArray[num6].LineStep = NationalInstruments.UI.LineStep.None;
                    plotArray[num6].HistoryCapacity = Global.GraphDisplayBufferSize[0];
                    waveformGraph4.Plots.Add(plotArray[num6]);
                }
                // Row 3 completes the 4 × 140 colour table. Every row is filled only after its
                // graph has exactly 140 plots, and the Clear calls above make sure of that.
                for (int num7 = 0; num7 < 140; num7++)
                {
                    Global.TrendChartLineColorInitArray[3, num7] = this.waveformGraph4.Plots[num7].LineColor;
                }
                Global.TrendChartLineColorArrayInitFlg[3] = true;
                // Save-file naming mode 1 is paired with the time-name radio button checked just
                // below, for each instrument.
                Global.SaveFileNameMode[0] = 1;
                Global.SaveFileNameMode[1] = 1;
                Global.SaveFileNameMode[2] = 1;
                Global.SaveFileNameMode[3] = 1;
                // Checking a radio button clears the other radio buttons in the same container, so
                // each instrument's group ends with the time-name option selected.
                this.LogTimeName1RadioButton.Checked = true;
                this.LogTimeName2RadioButton.Checked = true;
                this.LogTimeName3RadioButton.Checked = true;
                this.LogTimeName4RadioButton.Checked = true;
                // Selected indices come directly from the Global arrays. Each value must be below
                // the combo box's item count, or the setter throws and ends the load.
                this.LogOfRows1ComboBox.SelectedIndex = Global.DataLogOnceFileMaxMode[0];
                this.LogOfRows2ComboBox.SelectedIndex = Global.DataLogOnceFileMaxMode[1];
                this.LogOfRows3ComboBox.SelectedIndex = Global.DataLogOnceFileMaxMode[2];
                this.LogOfRows4ComboBox.SelectedIndex = Global.DataLogOnceFileMaxMode[3];
                // The alarm combo box indices are also taken as stored, with no shift, unlike the
                // auto-gain boxes below.
                this.ScanStartAlarm1ComboBox.SelectedIndex = Global.DataLogAlarmMode[0];
                this.ScanStartAlarm2ComboBox.SelectedIndex = Global.DataLogAlarmMode[1];
                this.ScanStartAlarm3ComboBox.SelectedIndex = Global.DataLogAlarmMode[2];
                this.ScanStartAlarm4ComboBox.SelectedIndex = Global.DataLogAlarmMode[3];
                // Index 0 of each auto-gain combo box means auto gain is off. When it is on, the
                // stored speed is shifted up by one, so speed 0 selects index 1 and speed 2
                // selects index 3. The last item must therefore be at index (largest speed + 1).
                if (!Global.AutoGainEnable[0])
                {
                    this.AutoGainUseSpeed1ComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.AutoGainUseSpeed1ComboBox.SelectedIndex = Global.AutoGainUseSpeed[0] + 1;
                }
                if (!Global.AutoGainEnable[1])
                {
                    this.AutoGainUseSpeed2ComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.AutoGainUseSpeed2ComboBox.SelectedIndex = Global.AutoGainUseSpeed[1] + 1;
                }
                if (!Global.AutoGainEnable[2])
                {
                    this.AutoGainUseSpeed3ComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.AutoGainUseSpeed3ComboBox.SelectedIndex = Global.AutoGainUseSpeed[2] + 1;
                }
                if (!Global.AutoGainEnable[3])
                {
                    this.AutoGainUseSpeed4ComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.AutoGainUseSpeed4ComboBox.SelectedIndex = Global.AutoGainUseSpeed[3] + 1;
                }
                // Format must be Custom for CustomFormat to take effect. All eight start and end
                // pickers then use the pattern held in DateTimeFormat.
                this.ScanStart1DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanStart2DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanStart3DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanStart4DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanStart1DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanStart2DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanStart3DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanStart4DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanEnd1DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanEnd2DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanEnd3DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanEnd4DateTimePicker.Format = DateTimePickerFormat.Custom;
                this.ScanEnd1DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanEnd2DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanEnd3DateTimePicker.CustomFormat = this.DateTimeFormat;
                this.ScanEnd4DateTimePicker.CustomFormat = this.DateTimeFormat;
                // Start and end times both begin at the current time. Each line reads DateTime.Now
                // separately, so the eight values can differ by a few milliseconds. A picker whose
                // MinDate or MaxDate excludes now would throw here.
                this.ScanStart1DateTimePicker.Value = DateTime.Now;
                this.ScanStart2DateTimePicker.Value = DateTime.Now;
                this.ScanStart3DateTimePicker.Value = DateTime.Now;
                this.ScanStart4DateTimePicker.Value = DateTime.Now;
                this.ScanEnd1DateTimePicker.Value = DateTime.Now;
                this.ScanEnd2DateTimePicker.Value = DateTime.Now;
                this.ScanEnd3DateTimePicker.Value = DateTime.Now;
                this.ScanEnd4DateTimePicker.Value = DateTime.Now;
                // The tool strip shows the first instrument's start method. The four stored
                // strings are copied from the radio buttons' Text after SetLanguage has run, so
                // they carry whatever text the buttons have at this point.
                this.ScanStartMethodtoolStripLabel.Text = this.ScanStartAtIMM1RadioButton.Text;
                Global.ScanStartMethodString[0] = this.ScanStartAtIMM1RadioButton.Text;
                Global.ScanStartMethodString[1] = this.ScanStartAtIMM2RadioButton.Text;
                Global.ScanStartMethodString[2] = this.ScanStartAtIMM3RadioButton.Text;
                Global.ScanStartMethodString[3] = this.ScanStartAtIMM4RadioButton.Text;
                // The end-method strings follow the same pattern: the first instrument's text goes
                // to the tool strip, and each instrument's manual-end button text goes to its own
                // Global entry.
                this.ScanEndMethodtoolStripLabel.Text = this.ScanEndAtManual1RadioButton.Text;
                Global.ScanEndMethodString[0] = this.ScanEndAtManual1RadioButton.Text;
                Global.ScanEndMethodString[1] = this.ScanEndAtManual2RadioButton.Text;
                Global.ScanEndMethodString[2] = this.ScanEndAtManual3RadioButton.Text;
                Global.ScanEndMethodString[3] = this.ScanEndAtManual4RadioButton.Text;
                // The interval text is built from four parts. Milliseconds are padded to three
                // digits, and hours, minutes and seconds are not padded. With 0 h, 2 m, 5 s and 7
                // ms it reads "0 h 2 m 5.007 s".
                this.ScanIntervaltoolStripLabel.Text = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
                // The same text for the first instrument is stored in Global, so the label and the
                // stored string agree.
                Global.ScanIntervalString[0] = Global.DataLogIntervalHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[0].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[0].ToString("000", new CultureInfo("en-US")) + " s";
                // Instruments 2 to 4 use the same format with their own interval entries. These
                // strings are stored but not shown on the tool strip here.
                Global.ScanIntervalString[1] = Global.DataLogIntervalHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[1].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[1].ToString("000", new CultureInfo("en-US")) + " s";
                Global.ScanIntervalString[2] = Global.DataLogIntervalHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[2].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[2].ToString("000", new CultureInfo("en-US")) + " s";
                Global.ScanIntervalString[3] = Global.DataLogIntervalHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogIntervalMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogIntervalSec[3].ToString(new CultureInfo("en-US")) + '.' + Global.DataLogIntervalms[3].ToString("000", new CultureInfo("en-US")) + " s";
                // Channel defaults for slot 1 of instrument 1: every channel, indices 0 to 39,
                // gets the same values. In ScanSlot1ChannelParameter, the first index is the
                // instrument and the second is the channel.
                for (int num8 = 0; num8 < 40; num8++)
                {
                    // Auto zero starts on and InputR starts off for each channel.
                    Global.ScanSlot1ChannelParameter[0, num8].AutoZeroEnable = true;
                    Global.ScanSlot1ChannelParameter[0, num8].InputR = false;
                    Global.ScanSlot1ChannelParameter[0, num8].TrigDelayAuto = true;
                    // Each numeric field that has a Str twin gets matching text, here 0.0002 and
                    // "0.0002". A default changed in one field of a pair has to be changed in its
                    // twin too.
                    Global.ScanSlot1ChannelParameter[0, num8].TrigDelay = 0.0002;
                    Global.ScanSlot1ChannelParameter[0, num8].TrigDelayStr = "0.0002";
                    Global.ScanSlot1ChannelParameter[0, num8].TempType = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].TempUnit = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].SensorType = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].SimMethod = 0;
                    // SimValue starts at 23.0, SimMethod at 0 and AutoSimOffsetValue at 0.0.
                    Global.ScanSlot1ChannelParameter[0, num8].SimValue = 23.0;
                    Global.ScanSlot1ChannelParameter[0, num8].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot1ChannelParameter[0, num8].RTDType = 0;
                    // The four RTD numbers and their text twins start equal: 0.00385, 0.10863,
                    // 1.4999 and an R0 of 100.0, written as "100.0".
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDAlpha = 0.00385;
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDBeta = 0.10863;
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDDelta = 1.4999;
                    Global.ScanSlot1ChannelParameter[0, num8].RTDR0Value = 100.0;
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot1ChannelParameter[0, num8].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot1ChannelParameter[0, num8].RTDR0ValueStr = "100.0";
                    Global.ScanSlot1ChannelParameter[0, num8].FreqTimeOutMode = true;
                    // ThermType starts at 1, while most of the other type and mode fields in this
                    // block start at 0.
                    Global.ScanSlot1ChannelParameter[0, num8].ThermType = 1;
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserA = 0.001288;
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserB = 0.0002356;
                    // The value 9.557e-08 and the text "9.557e-8" are the same number written two
                    // ways. The text keeps the shorter exponent.
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserC = 9.557e-08;
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserAStr = "0.001288";
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserBStr = "0.0002356";
                    Global.ScanSlot1ChannelParameter[0, num8].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot1ChannelParameter[0, num8].AverageEnable = false;
                    // Averaging is off, but its count (3), method (0) and window (1) are already
                    // set.
                    Global.ScanSlot1ChannelParameter[0, num8].AverageCount = 3;
                    Global.ScanSlot1ChannelParameter[0, num8].AverageMethod = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].AverageWindow = 1;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainSenseMethod = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainSenseConfig = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainSenseType = 0;
                    // Strain defaults: gage factor 2.0, Poisson ratio 0.5, bridge reference
                    // voltage 5.0 with method 0 and reference channel 0, and gage resistance
                    // 120.0.
                    Global.ScanSlot1ChannelParameter[0, num8].StrainGageFactor = 2.0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainPoissonRatio = 0.5;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainBridgeRefChannel = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].StrainGageOhms = 120.0;
                    // New arrays replace any earlier ones, so previous selections are dropped: a
                    // 140-entry selection list and three 40-entry per-slot selection arrays.
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Init = true;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Type = 0;
                    // 0x65 is 101 in decimal, so ChannelA and its text "101" agree. ChannelB gets
                    // the same pair.
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH0Value = 1.0;
                    // The six TH values start at 1.0 with text in a six-decimal exponent form,
                    // "1.000000E+00". The graph limit boxes use a five-decimal form.
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    // All five counts start at 0, which agrees with the zeroed selection arrays
                    // and the cleared list below: no channel is selected.
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num9 = 0; num9 < 40; num9++)
                    {
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot1ChannelSelect[num9] = 0;
                    }
                    for (int num10 = 0; num10 < 40; num10++)
                    {
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot2ChannelSelect[num10] = 0;
                    }
                    for (int num11 = 0; num11 < 40; num11++)
                    {
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.Slot3ChannelSelect[num11] = 0;
                    }
                    // All 140 list entries start disabled, with empty (not null) Function and
                    // Channel strings.
                    for (int num12 = 0; num12 < 140; num12++)
                    {
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectList[num12].Enable = false;
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectList[num12].Function = "";
                        Global.ScanSlot1ChannelParameter[0, num8].ComputerCHPara.ChannelSelectList[num12].Channel = "";
                    }
                }
                // Slot 1, instrument 2: the same defaults with the first index set to 1. Each of
                // the sixteen loops writes its own full copy of the value list, so a changed
                // default has to be made in every loop to stay uniform.
                for (int num13 = 0; num13 < 40; num13++)
                {
                    Global.ScanSlot1ChannelParameter[1, num13].AutoZeroEnable = true;
                    Global.ScanSlot1ChannelParameter[1, num13].InputR = false;
                    Global.ScanSlot1ChannelParameter[1, num13].TrigDelayAuto = true;
                    Global.ScanSlot1ChannelParameter[1, num13].TrigDelay = 0.0002;
                    Global.ScanSlot1ChannelParameter[1, num13].TrigDelayStr = "0.0002";
                    Global.ScanSlot1ChannelParameter[1, num13].TempType = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].TempUnit = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].SensorType = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].SimMethod = 0;
                    // Instrument 2's channels also start with SimValue 23.0 and no offset.
                    Global.ScanSlot1ChannelParameter[1, num13].SimValue = 23.0;
                    Global.ScanSlot1ChannelParameter[1, num13].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot1ChannelParameter[1, num13].RTDType = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDAlpha = 0.00385;
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDBeta = 0.10863;
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDDelta = 1.4999;
                    Global.ScanSlot1ChannelParameter[1, num13].RTDR0Value = 100.0;
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot1ChannelParameter[1, num13].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot1ChannelParameter[1, num13].RTDR0ValueStr = "100.0";
                    Global.ScanSlot1ChannelParameter[1, num13].FreqTimeOutMode = true;
                    // ThermType 1 and the three thermistor coefficients match the values set for
                    // instrument 1.
                    Global.ScanSlot1ChannelParameter[1, num13].ThermType = 1;
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserA = 0.001288;
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserB = 0.0002356;
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserC = 9.557e-08;
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserAStr = "0.001288";
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserBStr = "0.0002356";
                    Global.ScanSlot1ChannelParameter[1, num13].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot1ChannelParameter[1, num13].AverageEnable = false;
                    Global.ScanSlot1ChannelParameter[1, num13].AverageCount = 3;
                    Global.ScanSlot1ChannelParameter[1, num13].AverageMethod = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].AverageWindow = 1;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainSenseMethod = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainSenseConfig = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainSenseType = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainGageFactor = 2.0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainPoissonRatio = 0.5;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainBridgeRefChannel = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].StrainGageOhms = 120.0;
                    // New selection arrays are created for each of the 40 channels, so no two
                    // channels share an array.
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Init = true;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Type = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num14 = 0; num14 < 40; num14++)
                    {
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot1ChannelSelect[num14] = 0;
                    }
                    for (int num15 = 0; num15 < 40; num15++)
                    {
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot2ChannelSelect[num15] = 0;
                    }
                    for (int num16 = 0; num16 < 40; num16++)
                    {
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.Slot3ChannelSelect[num16] = 0;
                    }
                    for (int num17 = 0; num17 < 140; num17++)
                    {
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectList[num17].Enable = false;
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectList[num17].Function = "";
                        Global.ScanSlot1ChannelParameter[1, num13].ComputerCHPara.ChannelSelectList[num17].Channel = "";
                    }
                }
                // Slot 1, instrument 3, channels 0 to 39.
                for (int num18 = 0; num18 < 40; num18++)
                {
                    Global.ScanSlot1ChannelParameter[2, num18].AutoZeroEnable = true;
                    Global.ScanSlot1ChannelParameter[2, num18].InputR = false;
                    // Automatic trigger delay is on, and the stored 0.0002 delay value is kept
                    // alongside it.
                    Global.ScanSlot1ChannelParameter[2, num18].TrigDelayAuto = true;
                    Global.ScanSlot1ChannelParameter[2, num18].TrigDelay = 0.0002;
                    Global.ScanSlot1ChannelParameter[2, num18].TrigDelayStr = "0.0002";
                    Global.ScanSlot1ChannelParameter[2, num18].TempType = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].TempUnit = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].SensorType = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].SimMethod = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].SimValue = 23.0;
                    Global.ScanSlot1ChannelParameter[2, num18].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot1ChannelParameter[2, num18].RTDType = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDAlpha = 0.00385;
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDBeta = 0.10863;
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDDelta = 1.4999;
                    Global.ScanSlot1ChannelParameter[2, num18].RTDR0Value = 100.0;
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot1ChannelParameter[2, num18].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot1ChannelParameter[2, num18].RTDR0ValueStr = "100.0";
                    Global.ScanSlot1ChannelParameter[2, num18].FreqTimeOutMode = true;
                    Global.ScanSlot1ChannelParameter[2, num18].ThermType = 1;
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserA = 0.001288;
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserB = 0.0002356;
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserC = 9.557e-08;
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserAStr = "0.001288";
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserBStr = "0.0002356";
                    Global.ScanSlot1ChannelParameter[2, num18].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot1ChannelParameter[2, num18].AverageEnable = false;
                    // Averaging is disabled, with a count of 3.
                    Global.ScanSlot1ChannelParameter[2, num18].AverageCount = 3;
                    Global.ScanSlot1ChannelParameter[2, num18].AverageMethod = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].AverageWindow = 1;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainSenseMethod = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainSenseConfig = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainSenseType = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainGageFactor = 2.0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainPoissonRatio = 0.5;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainBridgeRefChannel = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].StrainGageOhms = 120.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Init is set true on the computed-channel block with Type 0.
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Init = true;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Type = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num19 = 0; num19 < 40; num19++)
                    {
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot1ChannelSelect[num19] = 0;
                    }
                    for (int num20 = 0; num20 < 40; num20++)
                    {
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot2ChannelSelect[num20] = 0;
                    }
                    for (int num21 = 0; num21 < 40; num21++)
                    {
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.Slot3ChannelSelect[num21] = 0;
                    }
                    for (int num22 = 0; num22 < 140; num22++)
                    {
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectList[num22].Enable = false;
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectList[num22].Function = "";
                        Global.ScanSlot1ChannelParameter[2, num18].ComputerCHPara.ChannelSelectList[num22].Channel = "";
                    }
                }
                // Slot 1, instrument 4. After this loop, all 160 slot 1 entries (4 instruments ×
                // 40 channels) hold defaults.
                for (int num23 = 0; num23 < 40; num23++)
                {
                    Global.ScanSlot1ChannelParameter[3, num23].AutoZeroEnable = true;
                    Global.ScanSlot1ChannelParameter[3, num23].InputR = false;
                    Global.ScanSlot1ChannelParameter[3, num23].TrigDelayAuto = true;
                    Global.ScanSlot1ChannelParameter[3, num23].TrigDelay = 0.0002;
                    Global.ScanSlot1ChannelParameter[3, num23].TrigDelayStr = "0.0002";
                    Global.ScanSlot1ChannelParameter[3, num23].TempType = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].TempUnit = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].SensorType = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].SimMethod = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].SimValue = 23.0;
                    Global.ScanSlot1ChannelParameter[3, num23].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot1ChannelParameter[3, num23].RTDType = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDAlpha = 0.00385;
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDBeta = 0.10863;
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDDelta = 1.4999;
                    Global.ScanSlot1ChannelParameter[3, num23].RTDR0Value = 100.0;
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot1ChannelParameter[3, num23].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot1ChannelParameter[3, num23].RTDR0ValueStr = "100.0";
                    // FreqTimeOutMode starts true for every slot 1 channel of every instrument.
                    Global.ScanSlot1ChannelParameter[3, num23].FreqTimeOutMode = true;
                    Global.ScanSlot1ChannelParameter[3, num23].ThermType = 1;
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserA = 0.001288;
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserB = 0.0002356;
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserC = 9.557e-08;
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserAStr = "0.001288";
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserBStr = "0.0002356";
                    Global.ScanSlot1ChannelParameter[3, num23].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot1ChannelParameter[3, num23].AverageEnable = false;
                    Global.ScanSlot1ChannelParameter[3, num23].AverageCount = 3;
                    Global.ScanSlot1ChannelParameter[3, num23].AverageMethod = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].AverageWindow = 1;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainSenseMethod = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainSenseConfig = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainSenseType = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainGageFactor = 2.0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainPoissonRatio = 0.5;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainBridgeRefChannel = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].StrainGageOhms = 120.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Same computed-channel start as the other blocks: Init true, Type 0, both
                    // channels 101.
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Init = true;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Type = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num24 = 0; num24 < 40; num24++)
                    {
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot1ChannelSelect[num24] = 0;
                    }
                    for (int num25 = 0; num25 < 40; num25++)
                    {
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot2ChannelSelect[num25] = 0;
                    }
                    for (int num26 = 0; num26 < 40; num26++)
                    {
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.Slot3ChannelSelect[num26] = 0;
                    }
                    // The selection list for each of instrument 4's channels has 140 disabled
                    // entries, the same length as the plot count per graph.
                    for (int num27 = 0; num27 < 140; num27++)
                    {
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectList[num27].Enable = false;
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectList[num27].Function = "";
                        Global.ScanSlot1ChannelParameter[3, num23].ComputerCHPara.ChannelSelectList[num27].Channel = "";
                    }
                }
                // Slot 2 table, instrument 1. It uses the same defaults as slot 1, written to
                // ScanSlot2ChannelParameter. Here FreqTimeOutMode is set after the thermistor
                // fields rather than before them. Each is a separate field, so the order does not
                // change the result.
                for (int num28 = 0; num28 < 40; num28++)
                {
                    Global.ScanSlot2ChannelParameter[0, num28].AutoZeroEnable = true;
                    Global.ScanSlot2ChannelParameter[0, num28].InputR = false;
                    Global.ScanSlot2ChannelParameter[0, num28].TrigDelayAuto = true;
                    Global.ScanSlot2ChannelParameter[0, num28].TrigDelay = 0.0002;
                    Global.ScanSlot2ChannelParameter[0, num28].TrigDelayStr = "0.0002";
                    Global.ScanSlot2ChannelParameter[0, num28].TempType = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].TempUnit = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].SensorType = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].SimMethod = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].SimValue = 23.0;
                    Global.ScanSlot2ChannelParameter[0, num28].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot2ChannelParameter[0, num28].RTDType = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDAlpha = 0.00385;
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDBeta = 0.10863;
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDDelta = 1.4999;
                    Global.ScanSlot2ChannelParameter[0, num28].RTDR0Value = 100.0;
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot2ChannelParameter[0, num28].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot2ChannelParameter[0, num28].RTDR0ValueStr = "100.0";
                    Global.ScanSlot2ChannelParameter[0, num28].ThermType = 1;
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserA = 0.001288;
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserB = 0.0002356;
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserC = 9.557e-08;
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserAStr = "0.001288";
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserBStr = "0.0002356";
                    Global.ScanSlot2ChannelParameter[0, num28].ThermUserCStr = "9.557e-8";
                    // Frequency timeout mode starts on for slot 2 channels as well.
                    Global.ScanSlot2ChannelParameter[0, num28].FreqTimeOutMode = true;
                    Global.ScanSlot2ChannelParameter[0, num28].AverageEnable = false;
                    Global.ScanSlot2ChannelParameter[0, num28].AverageCount = 3;
                    Global.ScanSlot2ChannelParameter[0, num28].AverageMethod = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].AverageWindow = 1;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainSenseMethod = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainSenseConfig = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainSenseType = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainGageFactor = 2.0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainPoissonRatio = 0.5;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainBridgeRefChannel = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].StrainGageOhms = 120.0;
                    // Each slot 2 channel gets its own new selection list and per-slot arrays. The
                    // list is sized 140 and each array 40, even though these are slot 2 channels.
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Init = true;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Type = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num29 = 0; num29 < 40; num29++)
                    {
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot1ChannelSelect[num29] = 0;
                    }
                    for (int num30 = 0; num30 < 40; num30++)
                    {
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot2ChannelSelect[num30] = 0;
                    }
                    for (int num31 = 0; num31 < 40; num31++)
                    {
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.Slot3ChannelSelect[num31] = 0;
                    }
                    for (int num32 = 0; num32 < 140; num32++)
                    {
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectList[num32].Enable = false;
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectList[num32].Function = "";
                        Global.ScanSlot2ChannelParameter[0, num28].ComputerCHPara.ChannelSelectList[num32].Channel = "";
                    }
                }
                // Slot 2, instrument 2, channels 0 to 39.
                for (int num33 = 0; num33 < 40; num33++)
                {
                    Global.ScanSlot2ChannelParameter[1, num33].AutoZeroEnable = true;
                    Global.ScanSlot2ChannelParameter[1, num33].InputR = false;
                    Global.ScanSlot2ChannelParameter[1, num33].TrigDelayAuto = true;
                    Global.ScanSlot2ChannelParameter[1, num33].TrigDelay = 0.0002;
                    Global.ScanSlot2ChannelParameter[1, num33].TrigDelayStr = "0.0002";
                    Global.ScanSlot2ChannelParameter[1, num33].TempType = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].TempUnit = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].SensorType = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].SimMethod = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].SimValue = 23.0;
                    Global.ScanSlot2ChannelParameter[1, num33].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot2ChannelParameter[1, num33].RTDType = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDAlpha = 0.00385;
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDBeta = 0.10863;
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDDelta = 1.4999;
                    Global.ScanSlot2ChannelParameter[1, num33].RTDR0Value = 100.0;
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot2ChannelParameter[1, num33].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot2ChannelParameter[1, num33].RTDR0ValueStr = "100.0";
                    // The thermistor type and its user coefficients, in number and text form,
                    // start the same as on slot 1.
                    Global.ScanSlot2ChannelParameter[1, num33].ThermType = 1;
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserA = 0.001288;
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserB = 0.0002356;
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserC = 9.557e-08;
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserAStr = "0.001288";
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserBStr = "0.0002356";
                    Global.ScanSlot2ChannelParameter[1, num33].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot2ChannelParameter[1, num33].FreqTimeOutMode = true;
                    Global.ScanSlot2ChannelParameter[1, num33].AverageEnable = false;
                    Global.ScanSlot2ChannelParameter[1, num33].AverageCount = 3;
                    Global.ScanSlot2ChannelParameter[1, num33].AverageMethod = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].AverageWindow = 1;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainSenseMethod = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainSenseConfig = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainSenseType = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainGageFactor = 2.0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainPoissonRatio = 0.5;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainBridgeRefChannel = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].StrainGageOhms = 120.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Computed-channel defaults: initialized, Type 0, channel 101 for both inputs,
                    // and all six TH values 1.0.
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Init = true;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Type = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num34 = 0; num34 < 40; num34++)
                    {
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot1ChannelSelect[num34] = 0;
                    }
                    for (int num35 = 0; num35 < 40; num35++)
                    {
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot2ChannelSelect[num35] = 0;
                    }
                    for (int num36 = 0; num36 < 40; num36++)
                    {
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.Slot3ChannelSelect[num36] = 0;
                    }
                    for (int num37 = 0; num37 < 140; num37++)
                    {
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectList[num37].Enable = false;
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectList[num37].Function = "";
                        Global.ScanSlot2ChannelParameter[1, num33].ComputerCHPara.ChannelSelectList[num37].Channel = "";
                    }
                }
                // Slot 2, instrument 3.
                for (int num38 = 0; num38 < 40; num38++)
                {
                    Global.ScanSlot2ChannelParameter[2, num38].AutoZeroEnable = true;
                    Global.ScanSlot2ChannelParameter[2, num38].InputR = false;
                    Global.ScanSlot2ChannelParameter[2, num38].TrigDelayAuto = true;
                    Global.ScanSlot2ChannelParameter[2, num38].TrigDelay = 0.0002;
                    Global.ScanSlot2ChannelParameter[2, num38].TrigDelayStr = "0.0002";
                    Global.ScanSlot2ChannelParameter[2, num38].TempType = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].TempUnit = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].SensorType = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].SimMethod = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].SimValue = 23.0;
                    Global.ScanSlot2ChannelParameter[2, num38].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot2ChannelParameter[2, num38].RTDType = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDAlpha = 0.00385;
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDBeta = 0.10863;
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDDelta = 1.4999;
                    Global.ScanSlot2ChannelParameter[2, num38].RTDR0Value = 100.0;
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot2ChannelParameter[2, num38].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot2ChannelParameter[2, num38].RTDR0ValueStr = "100.0";
                    Global.ScanSlot2ChannelParameter[2, num38].ThermType = 1;
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserA = 0.001288;
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserB = 0.0002356;
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserC = 9.557e-08;
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserAStr = "0.001288";
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserBStr = "0.0002356";
                    Global.ScanSlot2ChannelParameter[2, num38].ThermUserCStr = "9.557e-8";
                    // FreqTimeOutMode is set true after the thermistor fields, as in the other
                    // slot 2 loops.
                    Global.ScanSlot2ChannelParameter[2, num38].FreqTimeOutMode = true;
                    Global.ScanSlot2ChannelParameter[2, num38].AverageEnable = false;
                    Global.ScanSlot2ChannelParameter[2, num38].AverageCount = 3;
                    Global.ScanSlot2ChannelParameter[2, num38].AverageMethod = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].AverageWindow = 1;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainSenseMethod = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainSenseConfig = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainSenseType = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainGageFactor = 2.0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainPoissonRatio = 0.5;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainBridgeRefChannel = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].StrainGageOhms = 120.0;
                    // The earlier arrays of each channel are replaced by new ones, so selections
                    // made before Load are not kept.
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Init = true;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Type = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num39 = 0; num39 < 40; num39++)
                    {
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot1ChannelSelect[num39] = 0;
                    }
                    for (int num40 = 0; num40 < 40; num40++)
                    {
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot2ChannelSelect[num40] = 0;
                    }
                    for (int num41 = 0; num41 < 40; num41++)
                    {
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.Slot3ChannelSelect[num41] = 0;
                    }
                    // The list is cleared to disabled entries with empty strings, matching
                    // ChannelSelectListCount 0 set above.
                    for (int num42 = 0; num42 < 140; num42++)
                    {
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectList[num42].Enable = false;
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectList[num42].Function = "";
                        Global.ScanSlot2ChannelParameter[2, num38].ComputerCHPara.ChannelSelectList[num42].Channel = "";
                    }
                }
                // Slot 2, instrument 4. After this loop, the slot 2 table holds defaults for all 4
                // × 40 entries.
                for (int num43 = 0; num43 < 40; num43++)
                {
                    Global.ScanSlot2ChannelParameter[3, num43].AutoZeroEnable = true;
                    Global.ScanSlot2ChannelParameter[3, num43].InputR = false;
                    Global.ScanSlot2ChannelParameter[3, num43].TrigDelayAuto = true;
                    Global.ScanSlot2ChannelParameter[3, num43].TrigDelay = 0.0002;
                    Global.ScanSlot2ChannelParameter[3, num43].TrigDelayStr = "0.0002";
                    Global.ScanSlot2ChannelParameter[3, num43].TempType = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].TempUnit = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].SensorType = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].SimMethod = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].SimValue = 23.0;
                    Global.ScanSlot2ChannelParameter[3, num43].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot2ChannelParameter[3, num43].RTDType = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDAlpha = 0.00385;
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDBeta = 0.10863;
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDDelta = 1.4999;
                    // R0 is 100.0 as a number and "100.0" as text. This text keeps one decimal
                    // place, while the TH texts use exponent form.
                    Global.ScanSlot2ChannelParameter[3, num43].RTDR0Value = 100.0;
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot2ChannelParameter[3, num43].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot2ChannelParameter[3, num43].RTDR0ValueStr = "100.0";
                    Global.ScanSlot2ChannelParameter[3, num43].ThermType = 1;
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserA = 0.001288;
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserB = 0.0002356;
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserC = 9.557e-08;
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserAStr = "0.001288";
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserBStr = "0.0002356";
                    Global.ScanSlot2ChannelParameter[3, num43].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot2ChannelParameter[3, num43].FreqTimeOutMode = true;
                    Global.ScanSlot2ChannelParameter[3, num43].AverageEnable = false;
                    Global.ScanSlot2ChannelParameter[3, num43].AverageCount = 3;
                    Global.ScanSlot2ChannelParameter[3, num43].AverageMethod = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].AverageWindow = 1;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainSenseMethod = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainSenseConfig = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainSenseType = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainGageFactor = 2.0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainPoissonRatio = 0.5;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainBridgeRefChannel = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].StrainGageOhms = 120.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Init = true;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Type = 0;
                    // ChannelA 0x65 equals decimal 101, which matches the "101" text.
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num44 = 0; num44 < 40; num44++)
                    {
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot1ChannelSelect[num44] = 0;
                    }
                    for (int num45 = 0; num45 < 40; num45++)
                    {
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot2ChannelSelect[num45] = 0;
                    }
                    for (int num46 = 0; num46 < 40; num46++)
                    {
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.Slot3ChannelSelect[num46] = 0;
                    }
                    for (int num47 = 0; num47 < 140; num47++)
                    {
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectList[num47].Enable = false;
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectList[num47].Function = "";
                        Global.ScanSlot2ChannelParameter[3, num43].ComputerCHPara.ChannelSelectList[num47].Channel = "";
                    }
                }
                // Slot 3 table, instrument 1, channels 0 to 39, using the same value list as slots
                // 1 and 2.
                for (int num48 = 0; num48 < 40; num48++)
                {
                    Global.ScanSlot3ChannelParameter[0, num48].AutoZeroEnable = true;
                    Global.ScanSlot3ChannelParameter[0, num48].InputR = false;
                    Global.ScanSlot3ChannelParameter[0, num48].TrigDelayAuto = true;
                    Global.ScanSlot3ChannelParameter[0, num48].TrigDelay = 0.0002;
                    Global.ScanSlot3ChannelParameter[0, num48].TrigDelayStr = "0.0002";
                    Global.ScanSlot3ChannelParameter[0, num48].TempType = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].TempUnit = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].SensorType = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].SimMethod = 0;
                    // Simulated value 23.0 with zero automatic offset.
                    Global.ScanSlot3ChannelParameter[0, num48].SimValue = 23.0;
                    Global.ScanSlot3ChannelParameter[0, num48].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot3ChannelParameter[0, num48].RTDType = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDAlpha = 0.00385;
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDBeta = 0.10863;
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDDelta = 1.4999;
                    Global.ScanSlot3ChannelParameter[0, num48].RTDR0Value = 100.0;
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot3ChannelParameter[0, num48].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot3ChannelParameter[0, num48].RTDR0ValueStr = "100.0";
                    Global.ScanSlot3ChannelParameter[0, num48].ThermType = 1;
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserA = 0.001288;
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserB = 0.0002356;
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserC = 9.557e-08;
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserAStr = "0.001288";
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserBStr = "0.0002356";
                    Global.ScanSlot3ChannelParameter[0, num48].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot3ChannelParameter[0, num48].FreqTimeOutMode = true;
                    Global.ScanSlot3ChannelParameter[0, num48].AverageEnable = false;
                    Global.ScanSlot3ChannelParameter[0, num48].AverageCount = 3;
                    Global.ScanSlot3ChannelParameter[0, num48].AverageMethod = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].AverageWindow = 1;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainSenseMethod = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainSenseConfig = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainSenseType = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainGageFactor = 2.0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainPoissonRatio = 0.5;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainBridgeRefChannel = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].StrainGageOhms = 120.0;
                    // A 140-entry selection list and three 40-entry slot selection arrays are
                    // allocated per channel.
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Init = true;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Type = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num49 = 0; num49 < 40; num49++)
                    {
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot1ChannelSelect[num49] = 0;
                    }
                    for (int num50 = 0; num50 < 40; num50++)
                    {
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot2ChannelSelect[num50] = 0;
                    }
                    for (int num51 = 0; num51 < 40; num51++)
                    {
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.Slot3ChannelSelect[num51] = 0;
                    }
                    for (int num52 = 0; num52 < 140; num52++)
                    {
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectList[num52].Enable = false;
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectList[num52].Function = "";
                        Global.ScanSlot3ChannelParameter[0, num48].ComputerCHPara.ChannelSelectList[num52].Channel = "";
                    }
                }
                // Slot 3, instrument 2.
                for (int num53 = 0; num53 < 40; num53++)
                {
                    Global.ScanSlot3ChannelParameter[1, num53].AutoZeroEnable = true;
                    Global.ScanSlot3ChannelParameter[1, num53].InputR = false;
                    Global.ScanSlot3ChannelParameter[1, num53].TrigDelayAuto = true;
                    Global.ScanSlot3ChannelParameter[1, num53].TrigDelay = 0.0002;
                    Global.ScanSlot3ChannelParameter[1, num53].TrigDelayStr = "0.0002";
                    Global.ScanSlot3ChannelParameter[1, num53].TempType = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].TempUnit = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].SensorType = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].SimMethod = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].SimValue = 23.0;
                    Global.ScanSlot3ChannelParameter[1, num53].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot3ChannelParameter[1, num53].RTDType = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDAlpha = 0.00385;
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDBeta = 0.10863;
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDDelta = 1.4999;
                    Global.ScanSlot3ChannelParameter[1, num53].RTDR0Value = 100.0;
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot3ChannelParameter[1, num53].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot3ChannelParameter[1, num53].RTDR0ValueStr = "100.0";
                    Global.ScanSlot3ChannelParameter[1, num53].ThermType = 1;
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserA = 0.001288;
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserB = 0.0002356;
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserC = 9.557e-08;
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserAStr = "0.001288";
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserBStr = "0.0002356";
                    Global.ScanSlot3ChannelParameter[1, num53].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot3ChannelParameter[1, num53].FreqTimeOutMode = true;
                    Global.ScanSlot3ChannelParameter[1, num53].AverageEnable = false;
                    // Averaging count 3 and window 1, with averaging left disabled.
                    Global.ScanSlot3ChannelParameter[1, num53].AverageCount = 3;
                    Global.ScanSlot3ChannelParameter[1, num53].AverageMethod = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].AverageWindow = 1;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainSenseMethod = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainSenseConfig = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainSenseType = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainGageFactor = 2.0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainPoissonRatio = 0.5;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainBridgeRefChannel = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].StrainGageOhms = 120.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Computed-channel state starts initialized with Type 0.
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Init = true;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Type = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num54 = 0; num54 < 40; num54++)
                    {
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot1ChannelSelect[num54] = 0;
                    }
                    for (int num55 = 0; num55 < 40; num55++)
                    {
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot2ChannelSelect[num55] = 0;
                    }
                    for (int num56 = 0; num56 < 40; num56++)
                    {
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.Slot3ChannelSelect[num56] = 0;
                    }
                    for (int num57 = 0; num57 < 140; num57++)
                    {
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectList[num57].Enable = false;
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectList[num57].Function = "";
                        Global.ScanSlot3ChannelParameter[1, num53].ComputerCHPara.ChannelSelectList[num57].Channel = "";
                    }
                }
                // Slot 3, instrument 3.
                for (int num58 = 0; num58 < 40; num58++)
                {
                    Global.ScanSlot3ChannelParameter[2, num58].AutoZeroEnable = true;
                    Global.ScanSlot3ChannelParameter[2, num58].InputR = false;
                    Global.ScanSlot3ChannelParameter[2, num58].TrigDelayAuto = true;
                    Global.ScanSlot3ChannelParameter[2, num58].TrigDelay = 0.0002;
                    Global.ScanSlot3ChannelParameter[2, num58].TrigDelayStr = "0.0002";
                    Global.ScanSlot3ChannelParameter[2, num58].TempType = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].TempUnit = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].SensorType = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].SimMethod = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].SimValue = 23.0;
                    Global.ScanSlot3ChannelParameter[2, num58].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot3ChannelParameter[2, num58].RTDType = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDAlpha = 0.00385;
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDBeta = 0.10863;
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDDelta = 1.4999;
                    Global.ScanSlot3ChannelParameter[2, num58].RTDR0Value = 100.0;
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot3ChannelParameter[2, num58].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot3ChannelParameter[2, num58].RTDR0ValueStr = "100.0";
                    Global.ScanSlot3ChannelParameter[2, num58].ThermType = 1;
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserA = 0.001288;
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserB = 0.0002356;
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserC = 9.557e-08;
                    // Thermistor coefficient text is stored alongside each number, "0.001288",
                    // "0.0002356" and "9.557e-8".
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserAStr = "0.001288";
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserBStr = "0.0002356";
                    Global.ScanSlot3ChannelParameter[2, num58].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot3ChannelParameter[2, num58].FreqTimeOutMode = true;
                    Global.ScanSlot3ChannelParameter[2, num58].AverageEnable = false;
                    Global.ScanSlot3ChannelParameter[2, num58].AverageCount = 3;
                    Global.ScanSlot3ChannelParameter[2, num58].AverageMethod = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].AverageWindow = 1;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainSenseMethod = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainSenseConfig = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainSenseType = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainGageFactor = 2.0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainPoissonRatio = 0.5;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainBridgeRefChannel = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].StrainGageOhms = 120.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Init is set true after the new arrays above are in place.
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Init = true;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Type = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num59 = 0; num59 < 40; num59++)
                    {
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot1ChannelSelect[num59] = 0;
                    }
                    for (int num60 = 0; num60 < 40; num60++)
                    {
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot2ChannelSelect[num60] = 0;
                    }
                    for (int num61 = 0; num61 < 40; num61++)
                    {
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.Slot3ChannelSelect[num61] = 0;
                    }
                    // All 140 selection entries start disabled and blank.
                    for (int num62 = 0; num62 < 140; num62++)
                    {
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectList[num62].Enable = false;
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectList[num62].Function = "";
                        Global.ScanSlot3ChannelParameter[2, num58].ComputerCHPara.ChannelSelectList[num62].Channel = "";
                    }
                }
                // Slot 3, instrument 4. After this loop, slots 1 to 3 each hold 160 defaulted
                // entries.
                for (int num63 = 0; num63 < 40; num63++)
                {
                    Global.ScanSlot3ChannelParameter[3, num63].AutoZeroEnable = true;
                    Global.ScanSlot3ChannelParameter[3, num63].InputR = false;
                    Global.ScanSlot3ChannelParameter[3, num63].TrigDelayAuto = true;
                    Global.ScanSlot3ChannelParameter[3, num63].TrigDelay = 0.0002;
                    Global.ScanSlot3ChannelParameter[3, num63].TrigDelayStr = "0.0002";
                    Global.ScanSlot3ChannelParameter[3, num63].TempType = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].TempUnit = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].SensorType = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].SimMethod = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].SimValue = 23.0;
                    Global.ScanSlot3ChannelParameter[3, num63].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot3ChannelParameter[3, num63].RTDType = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDAlpha = 0.00385;
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDBeta = 0.10863;
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDDelta = 1.4999;
                    Global.ScanSlot3ChannelParameter[3, num63].RTDR0Value = 100.0;
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot3ChannelParameter[3, num63].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot3ChannelParameter[3, num63].RTDR0ValueStr = "100.0";
                    Global.ScanSlot3ChannelParameter[3, num63].ThermType = 1;
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserA = 0.001288;
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserB = 0.0002356;
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserC = 9.557e-08;
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserAStr = "0.001288";
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserBStr = "0.0002356";
                    Global.ScanSlot3ChannelParameter[3, num63].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot3ChannelParameter[3, num63].FreqTimeOutMode = true;
                    Global.ScanSlot3ChannelParameter[3, num63].AverageEnable = false;
                    Global.ScanSlot3ChannelParameter[3, num63].AverageCount = 3;
                    Global.ScanSlot3ChannelParameter[3, num63].AverageMethod = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].AverageWindow = 1;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainSenseMethod = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainSenseConfig = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainSenseType = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainGageFactor = 2.0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainPoissonRatio = 0.5;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainBridgeRefVoltageMethod = 0;
                    // Bridge reference voltage starts at 5.0 with reference channel 0.
                    Global.ScanSlot3ChannelParameter[3, num63].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainBridgeRefChannel = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].StrainGageOhms = 120.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Init = true;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Type = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    // All selection counts are zero, matching the empty list and arrays.
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num64 = 0; num64 < 40; num64++)
                    {
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot1ChannelSelect[num64] = 0;
                    }
                    for (int num65 = 0; num65 < 40; num65++)
                    {
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot2ChannelSelect[num65] = 0;
                    }
                    for (int num66 = 0; num66 < 40; num66++)
                    {
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.Slot3ChannelSelect[num66] = 0;
                    }
                    for (int num67 = 0; num67 < 140; num67++)
                    {
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectList[num67].Enable = false;
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectList[num67].Function = "";
                        Global.ScanSlot3ChannelParameter[3, num63].ComputerCHPara.ChannelSelectList[num67].Channel = "";
                    }
                }
                // Slot 4 loops cover only 20 channels, indices 0 to 19, instead of 40. The
                // selection arrays inside still hold 40 entries each, and the list holds 140.
                for (int num68 = 0; num68 < 20; num68++)
                {
                    Global.ScanSlot4ChannelParameter[0, num68].AutoZeroEnable = true;
                    Global.ScanSlot4ChannelParameter[0, num68].InputR = false;
                    Global.ScanSlot4ChannelParameter[0, num68].TrigDelayAuto = true;
                    Global.ScanSlot4ChannelParameter[0, num68].TrigDelay = 0.0002;
                    Global.ScanSlot4ChannelParameter[0, num68].TrigDelayStr = "0.0002";
                    Global.ScanSlot4ChannelParameter[0, num68].TempType = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].TempUnit = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].SensorType = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].SimMethod = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].SimValue = 23.0;
                    Global.ScanSlot4ChannelParameter[0, num68].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot4ChannelParameter[0, num68].RTDType = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDAlpha = 0.00385;
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDBeta = 0.10863;
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDDelta = 1.4999;
                    Global.ScanSlot4ChannelParameter[0, num68].RTDR0Value = 100.0;
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot4ChannelParameter[0, num68].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot4ChannelParameter[0, num68].RTDR0ValueStr = "100.0";
                    Global.ScanSlot4ChannelParameter[0, num68].ThermType = 1;
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserA = 0.001288;
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserB = 0.0002356;
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserC = 9.557e-08;
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserAStr = "0.001288";
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserBStr = "0.0002356";
                    Global.ScanSlot4ChannelParameter[0, num68].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot4ChannelParameter[0, num68].FreqTimeOutMode = true;
                    Global.ScanSlot4ChannelParameter[0, num68].AverageEnable = false;
                    Global.ScanSlot4ChannelParameter[0, num68].AverageCount = 3;
                    Global.ScanSlot4ChannelParameter[0, num68].AverageMethod = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].AverageWindow = 1;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainSenseMethod = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainSenseConfig = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainSenseType = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainGageFactor = 2.0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainPoissonRatio = 0.5;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainBridgeRefChannel = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].StrainGageOhms = 120.0;
                    // Slot 4 channels get the same 140 / 40 / 40 / 40 array sizes as the
                    // 40-channel slots.
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Init = true;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Type = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num69 = 0; num69 < 40; num69++)
                    {
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot1ChannelSelect[num69] = 0;
                    }
                    for (int num70 = 0; num70 < 40; num70++)
                    {
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot2ChannelSelect[num70] = 0;
                    }
                    for (int num71 = 0; num71 < 40; num71++)
                    {
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.Slot3ChannelSelect[num71] = 0;
                    }
                    // The selection list is cleared for each of the 20 slot 4 channels.
                    for (int num72 = 0; num72 < 140; num72++)
                    {
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectList[num72].Enable = false;
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectList[num72].Function = "";
                        Global.ScanSlot4ChannelParameter[0, num68].ComputerCHPara.ChannelSelectList[num72].Channel = "";
                    }
                }
                // Slot 4, instrument 2, channels 0 to 19.
                for (int num73 = 0; num73 < 20; num73++)
                {
                    Global.ScanSlot4ChannelParameter[1, num73].AutoZeroEnable = true;
                    Global.ScanSlot4ChannelParameter[1, num73].InputR = false;
                    Global.ScanSlot4ChannelParameter[1, num73].TrigDelayAuto = true;
                    Global.ScanSlot4ChannelParameter[1, num73].TrigDelay = 0.0002;
                    Global.ScanSlot4ChannelParameter[1, num73].TrigDelayStr = "0.0002";
                    Global.ScanSlot4ChannelParameter[1, num73].TempType = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].TempUnit = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].SensorType = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].SimMethod = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].SimValue = 23.0;
                    Global.ScanSlot4ChannelParameter[1, num73].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot4ChannelParameter[1, num73].RTDType = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDAlpha = 0.00385;
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDBeta = 0.10863;
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDDelta = 1.4999;
                    Global.ScanSlot4ChannelParameter[1, num73].RTDR0Value = 100.0;
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot4ChannelParameter[1, num73].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot4ChannelParameter[1, num73].RTDR0ValueStr = "100.0";
                    // Thermistor defaults on slot 4 are the same as on the other slots.
                    Global.ScanSlot4ChannelParameter[1, num73].ThermType = 1;
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserA = 0.001288;
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserB = 0.0002356;
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserC = 9.557e-08;
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserAStr = "0.001288";
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserBStr = "0.0002356";
                    Global.ScanSlot4ChannelParameter[1, num73].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot4ChannelParameter[1, num73].FreqTimeOutMode = true;
                    Global.ScanSlot4ChannelParameter[1, num73].AverageEnable = false;
                    Global.ScanSlot4ChannelParameter[1, num73].AverageCount = 3;
                    Global.ScanSlot4ChannelParameter[1, num73].AverageMethod = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].AverageWindow = 1;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainSenseMethod = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainSenseConfig = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainSenseType = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainGageFactor = 2.0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainPoissonRatio = 0.5;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainBridgeRefChannel = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].StrainGageOhms = 120.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Init = true;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Type = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num74 = 0; num74 < 40; num74++)
                    {
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot1ChannelSelect[num74] = 0;
                    }
                    for (int num75 = 0; num75 < 40; num75++)
                    {
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot2ChannelSelect[num75] = 0;
                    }
                    for (int num76 = 0; num76 < 40; num76++)
                    {
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.Slot3ChannelSelect[num76] = 0;
                    }
                    for (int num77 = 0; num77 < 140; num77++)
                    {
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectList[num77].Enable = false;
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectList[num77].Function = "";
                        Global.ScanSlot4ChannelParameter[1, num73].ComputerCHPara.ChannelSelectList[num77].Channel = "";
                    }
                }
                // Slot 4, instrument 3, 20 channels.
                for (int num78 = 0; num78 < 20; num78++)
                {
                    Global.ScanSlot4ChannelParameter[2, num78].AutoZeroEnable = true;
                    Global.ScanSlot4ChannelParameter[2, num78].InputR = false;
                    Global.ScanSlot4ChannelParameter[2, num78].TrigDelayAuto = true;
                    Global.ScanSlot4ChannelParameter[2, num78].TrigDelay = 0.0002;
                    Global.ScanSlot4ChannelParameter[2, num78].TrigDelayStr = "0.0002";
                    Global.ScanSlot4ChannelParameter[2, num78].TempType = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].TempUnit = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].SensorType = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].SimMethod = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].SimValue = 23.0;
                    Global.ScanSlot4ChannelParameter[2, num78].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot4ChannelParameter[2, num78].RTDType = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDAlpha = 0.00385;
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDBeta = 0.10863;
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDDelta = 1.4999;
                    Global.ScanSlot4ChannelParameter[2, num78].RTDR0Value = 100.0;
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot4ChannelParameter[2, num78].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot4ChannelParameter[2, num78].RTDR0ValueStr = "100.0";
                    Global.ScanSlot4ChannelParameter[2, num78].ThermType = 1;
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserA = 0.001288;
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserB = 0.0002356;
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserC = 9.557e-08;
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserAStr = "0.001288";
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserBStr = "0.0002356";
                    Global.ScanSlot4ChannelParameter[2, num78].ThermUserCStr = "9.557e-8";
                    Global.ScanSlot4ChannelParameter[2, num78].FreqTimeOutMode = true;
                    Global.ScanSlot4ChannelParameter[2, num78].AverageEnable = false;
                    Global.ScanSlot4ChannelParameter[2, num78].AverageCount = 3;
                    Global.ScanSlot4ChannelParameter[2, num78].AverageMethod = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].AverageWindow = 1;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainSenseMethod = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainSenseConfig = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainSenseType = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainGageFactor = 2.0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainPoissonRatio = 0.5;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainBridgeRefChannel = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].StrainGageOhms = 120.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    // Computed-channel block initialized with Type 0 and both channels 101.
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Init = true;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Type = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num79 = 0; num79 < 40; num79++)
                    {
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot1ChannelSelect[num79] = 0;
                    }
                    for (int num80 = 0; num80 < 40; num80++)
                    {
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot2ChannelSelect[num80] = 0;
                    }
                    for (int num81 = 0; num81 < 40; num81++)
                    {
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.Slot3ChannelSelect[num81] = 0;
                    }
                    for (int num82 = 0; num82 < 140; num82++)
                    {
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectList[num82].Enable = false;
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectList[num82].Function = "";
                        Global.ScanSlot4ChannelParameter[2, num78].ComputerCHPara.ChannelSelectList[num82].Channel = "";
                    }
                }
                // Slot 4, instrument 4. This is the last of the sixteen default loops. Across all
                // of them, 4 × (40 + 40 + 40 + 20) = 560 channel entries are written.
                for (int num83 = 0; num83 < 20; num83++)
                {
                    Global.ScanSlot4ChannelParameter[3, num83].AutoZeroEnable = true;
                    Global.ScanSlot4ChannelParameter[3, num83].InputR = false;
                    Global.ScanSlot4ChannelParameter[3, num83].TrigDelayAuto = true;
                    Global.ScanSlot4ChannelParameter[3, num83].TrigDelay = 0.0002;
                    Global.ScanSlot4ChannelParameter[3, num83].TrigDelayStr = "0.0002";
                    Global.ScanSlot4ChannelParameter[3, num83].TempType = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].TempUnit = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].SensorType = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].SimMethod = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].SimValue = 23.0;
                    Global.ScanSlot4ChannelParameter[3, num83].AutoSimOffsetValue = 0.0;
                    Global.ScanSlot4ChannelParameter[3, num83].RTDType = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDAlpha = 0.00385;
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDBeta = 0.10863;
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDDelta = 1.4999;
                    Global.ScanSlot4ChannelParameter[3, num83].RTDR0Value = 100.0;
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDAlphaStr = "0.00385";
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDBetaStr = "0.10863";
                    Global.ScanSlot4ChannelParameter[3, num83].UserRTDDeltaStr = "1.4999";
                    Global.ScanSlot4ChannelParameter[3, num83].RTDR0ValueStr = "100.0";
                    Global.ScanSlot4ChannelParameter[3, num83].ThermType = 1;
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserA = 0.001288;
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserB = 0.0002356;
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserC = 9.557e-08;
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserAStr = "0.001288";
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserBStr = "0.0002356";
                    Global.ScanSlot4ChannelParameter[3, num83].ThermUserCStr = "9.557e-8";
                    // FreqTimeOutMode is on for every one of the 560 entries.
                    Global.ScanSlot4ChannelParameter[3, num83].FreqTimeOutMode = true;
                    Global.ScanSlot4ChannelParameter[3, num83].AverageEnable = false;
                    Global.ScanSlot4ChannelParameter[3, num83].AverageCount = 3;
                    Global.ScanSlot4ChannelParameter[3, num83].AverageMethod = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].AverageWindow = 1;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainSenseMethod = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainSenseConfig = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainSenseType = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainGageFactor = 2.0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainPoissonRatio = 0.5;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainBridgeRefVoltageMethod = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainBridgeRefVoltage = 5.0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainBridgeRefChannel = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].StrainGageOhms = 120.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectList = new TrendChartChannelParameter[140];
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot1ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot2ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot3ChannelSelect = new int[40];
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Init = true;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Type = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelA = 0x65;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelAStr = "101";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelB = 0x65;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelBStr = "101";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH0Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH0ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH1Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH1ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH2Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH2ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH3Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH3ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH4Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH4ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH5Value = 1.0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.TH5ValueStr = "1.000000E+00";
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectListCount = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot1ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot2ChannelSelectCount = 0;
                    Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot3ChannelSelectCount = 0;
                    for (int num84 = 0; num84 < 40; num84++)
                    {
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot1ChannelSelect[num84] = 0;
                    }
                    for (int num85 = 0; num85 < 40; num85++)
                    {
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot2ChannelSelect[num85] = 0;
                    }
                    for (int num86 = 0; num86 < 40; num86++)
                    {
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.Slot3ChannelSelect[num86] = 0;
                    }
                    // The last selection lists are cleared, so every channel on every slot and
                    // instrument starts with nothing selected.
                    for (int num87 = 0; num87 < 140; num87++)
                    {
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectList[num87].Enable = false;
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectList[num87].Function = "";
                        Global.ScanSlot4ChannelParameter[3, num83].ComputerCHPara.ChannelSelectList[num87].Channel = "";
                    }
                }
                // The four slot 4 grids start disabled, and Load does not enable them.
                this.Slot4dataGridView1.Enabled = false;
                this.Slot4dataGridView2.Enabled = false;
                this.Slot4dataGridView3.Enabled = false;
                this.Slot4dataGridView4.Enabled = false;
                // The scan function strip and all four channel-configuration tab controls also
                // start disabled, and no line in Load turns them back on.
                this.ScanFunctionStrip.Enabled = false;
                this.ConfigureChannels1.Enabled = false;
                this.ConfigureChannels2.Enabled = false;
                this.ConfigureChannels3.Enabled = false;
                this.ConfigureChannels4.Enabled = false;
                // Display mode 0 checks the first radio button. Any other value, not only 1,
                // checks the second.
                if (Global.ScanDataDisplayMode[0] == 0)
                {
                    this.DataDisplayMode1RadioButton1.Checked = true;
                }
                else
                {
                    this.DataDisplayMode2RadioButton1.Checked = true;
                }
                // Instruments 2 to 4 follow the same rule with their own mode entries and buttons.
                if (Global.ScanDataDisplayMode[1] == 0)
                {
                    this.DataDisplayMode1RadioButton2.Checked = true;
                }
                else
                {
                    this.DataDisplayMode2RadioButton2.Checked = true;
                }
                if (Global.ScanDataDisplayMode[2] == 0)
                {
                    this.DataDisplayMode1RadioButton3.Checked = true;
                }
                else
                {
                    this.DataDisplayMode2RadioButton3.Checked = true;
                }
                if (Global.ScanDataDisplayMode[3] == 0)
                {
                    this.DataDisplayMode1RadioButton4.Checked = true;
                }
                else
                {
                    this.DataDisplayMode2RadioButton4.Checked = true;
                }
                // The grids' headers in the saved language under Mono (see RepaintGridHeaders).
                WhenShownRepaintGridHeaders(this);
            }
            catch (Exception exception)
            {
                // The caption follows the same language numbers as the status switch: 1 and 2 give
                // the two Chinese captions, and any other value gives "ERROR". The message text is
                // the exception's own, untranslated.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // After the message box closes, FormTopMost is invoked with true and then with
                // false on the form's own thread, so the false call is the last one made.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
    }
}
