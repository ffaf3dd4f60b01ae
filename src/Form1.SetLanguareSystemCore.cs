/*
 * Switches the main form's captions and fonts between English, Traditional Chinese and Simplified
 * Chinese, then rebuilds the per-instrument scan start and end descriptions that depend on those
 * captions. SetLanguage first recreates the shared Font objects on Global and gives graphs and
 * data-entry controls a fixed Arial Narrow font. A switch on leng then sets the captions and fonts
 * of menus, toolbars, tab pages, group boxes, radio buttons and labels for all four instrument
 * tabs. After the switch, each instrument's start and end modes are turned into text from the
 * freshly translated radio-button captions and stored in Global.ScanStartMethodString and
 * Global.ScanEndMethodString; instrument 1's text is also shown on the status-bar labels. The
 * method finishes by invalidating every grid that has a data source, and any exception not handled
 * inside shows a font warning and sets Global.Languare to 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// leng picks the language: 1 gives Traditional Chinese with the CHT fonts, 2 gives
        /// Simplified Chinese with the CHS fonts, and 0 or any other value (for example -1 or 3)
        /// falls to the English branch with Arial. The method writes control properties directly
        /// and calls this.Invoke, so it belongs on the form's UI thread. It returns nothing. Its
        /// visible results are the control captions and fonts, plus the Global status and method
        /// strings other code can read.
        /// </summary>
        public void SetLanguage(int leng)
        {
            // One try covers the whole method. If any assignment throws, every later step is
            // skipped: controls already updated show the new language and the rest keep the old
            // one. The only exceptions kept away from the outer catch are those raised inside the
            // four "at time" start-mode blocks, which have their own handlers.
            try
            {
                // Each call builds new Font instances and overwrites the Global fields. Controls
                // assigned below therefore hold the objects from the latest call, and any control
                // given a font by an earlier call keeps that earlier instance until it is
                // reassigned.
                Global.myFont = new Font("Droid Sans Mono Slashed", 9, FontStyle.Regular);
                Global.myFontArial_9 = new Font("Arial", 9, FontStyle.Regular);
                Global.myFontArial_9_75 = new Font("Arial", 9.75f, FontStyle.Regular);
                Global.myFontArial_10 = new Font("Arial", 10, FontStyle.Regular);
                Global.myFontArialN_9_75 = new Font("Arial Narrow", 9.75f, FontStyle.Regular);
                Global.myFontArialN_11_25 = new Font("Arial Narrow", 11.25f, FontStyle.Regular);
                // The CHT fields use the family whose name is written in CJK characters, and the
                // CHS fields use SimSun. Each set is built at 9, 9.75, 10 and 11.25 points. Case 1
                // reads the CHT set and case 2 the CHS set; the English branch reads the Arial and
                // Arial Narrow fields.
                Global.myFontCHT_9 = new Font("新細明體", 9, FontStyle.Regular);
                Global.myFontCHT_9_75 = new Font("新細明體", 9.75f, FontStyle.Regular);
                Global.myFontCHT_10 = new Font("新細明體", 10, FontStyle.Regular);
                Global.myFontCHT_11_25 = new Font("新細明體", 11.25f, FontStyle.Regular);
                Global.myFontCHS_9 = new Font("SimSun", 9, FontStyle.Regular);
                Global.myFontCHS_9_75 = new Font("SimSun", 9.75f, FontStyle.Regular);
                Global.myFontCHS_10 = new Font("SimSun", 10, FontStyle.Regular);
                Global.myFontCHS_11_25 = new Font("SimSun", 11.25f, FontStyle.Regular);

                //SetLanguareTr
                waveformGraph1.Font = Global.myFontArialN_9_75;
                // From the graphs down to the switch, every control gets Arial Narrow 9.75 no
                // matter what leng is. The language branches set fonts only on other controls, so
                // these graphs, inputs, pickers and paging widgets look the same in all three
                // languages.
                waveformGraph2.Font = Global.myFontArialN_9_75;
                waveformGraph3.Font = Global.myFontArialN_9_75;
                waveformGraph4.Font = Global.myFontArialN_9_75;
                // The scatter graphs get the same narrow font as the waveform graphs, once per
                // instrument.
                scatterGraph1.Font = Global.myFontArialN_9_75;
                scatterGraph2.Font = Global.myFontArialN_9_75;
                scatterGraph3.Font = Global.myFontArialN_9_75;
                scatterGraph4.Font = Global.myFontArialN_9_75;

                //SetLanguareTrToolStrip
                Monitor1ChanneltoolStripComboBox.Font = Global.myFontArialN_9_75;
                // The four monitor channel combos and data text boxes on the toolstrip follow the
                // same one-per-instrument pattern. Their captions are never touched here; only the
                // font changes.
                Monitor2ChanneltoolStripComboBox.Font = Global.myFontArialN_9_75;
                Monitor3ChanneltoolStripComboBox.Font = Global.myFontArialN_9_75;
                Monitor4ChanneltoolStripComboBox.Font = Global.myFontArialN_9_75;
                Monitor1DatatoolStripTextBox.Font = Global.myFontArialN_9_75;
                Monitor2DatatoolStripTextBox.Font = Global.myFontArialN_9_75;
                Monitor3DatatoolStripTextBox.Font = Global.myFontArialN_9_75;
                Monitor4DatatoolStripTextBox.Font = Global.myFontArialN_9_75;
                // Row-limit combos and save-name text boxes hold user values. They get a font here
                // but no text, so switching language never clears what the user typed.
                LogOfRows1ComboBox.Font = Global.myFontArialN_9_75;
                LogOfRows2ComboBox.Font = Global.myFontArialN_9_75;
                LogOfRows3ComboBox.Font = Global.myFontArialN_9_75;
                LogOfRows4ComboBox.Font = Global.myFontArialN_9_75;
                SaveFileName1TextBox.Font = Global.myFontArialN_9_75;
                SaveFileName2TextBox.Font = Global.myFontArialN_9_75;
                SaveFileName3TextBox.Font = Global.myFontArialN_9_75;
                SaveFileName4TextBox.Font = Global.myFontArialN_9_75;                
                // The numeric and date inputs from here on are set in groups of four. The digit in
                // each name is the instrument number, 1 to 4.
                GraphRecentBufferSize1NumericUpDown.Font = Global.myFontArialN_9_75;
                GraphRecentBufferSize2NumericUpDown.Font = Global.myFontArialN_9_75;
                GraphRecentBufferSize3NumericUpDown.Font = Global.myFontArialN_9_75;
                GraphRecentBufferSize4NumericUpDown.Font = Global.myFontArialN_9_75;         
                // The interval NumericUpDown read later for the "at sweeps" end description is one
                // of these. Its Value, not its font, is what that text uses.
                ScanEndInterver1NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndInterver2NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndInterver3NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndInterver4NumericUpDown.Font = Global.myFontArialN_9_75;
                // The start and end pickers whose Text appears later in the "at time" descriptions
                // also get their font here.
                ScanStart1DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanStart2DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanStart3DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanStart4DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanEnd1DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanEnd2DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanEnd3DateTimePicker.Font = Global.myFontArialN_9_75;
                ScanEnd4DateTimePicker.Font = Global.myFontArialN_9_75;
                // The hour/minute/second duration inputs only get a font here. The duration text
                // built later reads Global.DataLogDurationHour/Min/Sec instead of these controls.
                ScanEndDurationHour1NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour2NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour3NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour4NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin1NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin2NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin3NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin4NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec1NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec2NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec3NumericUpDown.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec4NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalHour1NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalHour2NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalHour3NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalHour4NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalMin1NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalMin2NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalMin3NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalMin4NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalSec1NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalSec2NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalSec3NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalSec4NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalms1NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalms2NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalms3NumericUpDown.Font = Global.myFontArialN_9_75;
                LogIntervalms4NumericUpDown.Font = Global.myFontArialN_9_75;
                // These unit labels beside the numeric inputs stay in Arial Narrow in every
                // language. Their text is not changed by this method.
                ScanEndDurationHour1Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour2Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour3Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationHour4Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin1Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin2Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin3Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationMin4Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec1Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec2Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec3Label.Font = Global.myFontArialN_9_75;
                ScanEndDurationSec4Label.Font = Global.myFontArialN_9_75;
                ScanIntervalHour1Label.Font = Global.myFontArialN_9_75;
                ScanIntervalHour2Label.Font = Global.myFontArialN_9_75;
                ScanIntervalHour3Label.Font = Global.myFontArialN_9_75;
                ScanIntervalHour4Label.Font = Global.myFontArialN_9_75;
                ScanIntervalMin1Label.Font = Global.myFontArialN_9_75;
                ScanIntervalMin2Label.Font = Global.myFontArialN_9_75;
                ScanIntervalMin3Label.Font = Global.myFontArialN_9_75;
                ScanIntervalMin4Label.Font = Global.myFontArialN_9_75;
                ScanIntervalSec1Label.Font = Global.myFontArialN_9_75;
                ScanIntervalSec2Label.Font = Global.myFontArialN_9_75;
                ScanIntervalSec3Label.Font = Global.myFontArialN_9_75;
                ScanIntervalSec4Label.Font = Global.myFontArialN_9_75;
                ScanIntervalms1Label.Font = Global.myFontArialN_9_75;
                ScanIntervalms2Label.Font = Global.myFontArialN_9_75;
                ScanIntervalms3Label.Font = Global.myFontArialN_9_75;
                ScanIntervalms4Label.Font = Global.myFontArialN_9_75;
                // Axis-limit text boxes for the trend graphs hold user-entered numbers, so only
                // their font is set.
                GraphXScaleLowScale1TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleLowScale2TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleLowScale3TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleLowScale4TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleHighScale1TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleHighScale2TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleHighScale3TextBox.Font = Global.myFontArialN_9_75;
                GraphXScaleHighScale4TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleLowScale1TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleLowScale2TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleLowScale3TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleLowScale4TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleHighScale1TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleHighScale2TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleHighScale3TextBox.Font = Global.myFontArialN_9_75;
                GraphPriYScaleHighScale4TextBox.Font = Global.myFontArialN_9_75;
                // Cursor value boxes and their channel combos follow; the matching caption labels
                // are translated in each branch.
                PriCursorValue1TextBox.Font = Global.myFontArialN_9_75;
                PriCursorValue2TextBox.Font = Global.myFontArialN_9_75;
                PriCursorValue3TextBox.Font = Global.myFontArialN_9_75;
                PriCursorValue4TextBox.Font = Global.myFontArialN_9_75;
                SecCursorValue1TextBox.Font = Global.myFontArialN_9_75;
                SecCursorValue2TextBox.Font = Global.myFontArialN_9_75;
                SecCursorValue3TextBox.Font = Global.myFontArialN_9_75;
                SecCursorValue4TextBox.Font = Global.myFontArialN_9_75;
                PriCursorChannel1ComboBox.Font = Global.myFontArialN_9_75;
                PriCursorChannel2ComboBox.Font = Global.myFontArialN_9_75;
                PriCursorChannel3ComboBox.Font = Global.myFontArialN_9_75;
                PriCursorChannel4ComboBox.Font = Global.myFontArialN_9_75;
                SecCursorChannel1ComboBox.Font = Global.myFontArialN_9_75;
                SecCursorChannel2ComboBox.Font = Global.myFontArialN_9_75;
                SecCursorChannel3ComboBox.Font = Global.myFontArialN_9_75;
                SecCursorChannel4ComboBox.Font = Global.myFontArialN_9_75;
                // Paging controls for the first set of log-view panels get the font here. Their
                // "Page" captions are set per language in the Load1 sections.
                LogViewPageMaxNumberToolStripComboBox1.Font = Global.myFontArialN_9_75;
                LogViewPageMaxNumberToolStripComboBox2.Font = Global.myFontArialN_9_75;
                LogViewPageMaxNumberToolStripComboBox3.Font = Global.myFontArialN_9_75;
                LogViewPageMaxNumberToolStripComboBox4.Font = Global.myFontArialN_9_75;
                LogViewPageToolStripTextBox1.Font = Global.myFontArialN_9_75;
                LogViewPageToolStripTextBox2.Font = Global.myFontArialN_9_75;
                LogViewPageToolStripTextBox3.Font = Global.myFontArialN_9_75;
                LogViewPageToolStripTextBox4.Font = Global.myFontArialN_9_75;
                // The total-page labels get only a font. Their text is not part of the translated
                // set.
                LogTotalPageToolStripLabel1.Font = Global.myFontArialN_9_75;
                LogTotalPageToolStripLabel2.Font = Global.myFontArialN_9_75;
                LogTotalPageToolStripLabel3.Font = Global.myFontArialN_9_75;
                LogTotalPageToolStripLabel4.Font = Global.myFontArialN_9_75;

                //SetLanguareHis
                HistogramChannel1ComboBox.Font = Global.myFontArialN_9_75;
                // The histogram channel, bin-count and readout inputs use the same narrow font as
                // the other numeric fields.
                HistogramChannel2ComboBox.Font = Global.myFontArialN_9_75;
                HistogramChannel3ComboBox.Font = Global.myFontArialN_9_75;
                HistogramChannel4ComboBox.Font = Global.myFontArialN_9_75;
                HistogramBins1NumericUpDown.Font = Global.myFontArialN_9_75;
                HistogramBins2NumericUpDown.Font = Global.myFontArialN_9_75;
                HistogramBins3NumericUpDown.Font = Global.myFontArialN_9_75;
                HistogramBins4NumericUpDown.Font = Global.myFontArialN_9_75;
                HisTotalCount1TextBox.Font = Global.myFontArialN_9_75;
                HisTotalCount2TextBox.Font = Global.myFontArialN_9_75;
                HisTotalCount3TextBox.Font = Global.myFontArialN_9_75;
                HisTotalCount4TextBox.Font = Global.myFontArialN_9_75;
                // The class and value readouts next to the histogram cursor hold computed values,
                // so only their font is set.
                HisPriCursorClass1TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorClass2TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorClass3TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorClass4TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorValue1TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorValue2TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorValue3TextBox.Font = Global.myFontArialN_9_75;
                HisPriCursorValue4TextBox.Font = Global.myFontArialN_9_75;

                //SetLanguareLoad1ToolStrip
                LogViewPageMaxNumber1ToolStripComboBox1.Font = Global.myFontArialN_9_75;
                // This second paging set, with "1" inside the names, belongs to the Load2 panels
                // translated later in each branch.
                LogViewPageMaxNumber1ToolStripComboBox2.Font = Global.myFontArialN_9_75;
                LogViewPageMaxNumber1ToolStripComboBox3.Font = Global.myFontArialN_9_75;
                LogViewPageMaxNumber1ToolStripComboBox4.Font = Global.myFontArialN_9_75;
                LogViewPage1ToolStripTextBox1.Font = Global.myFontArialN_9_75;
                LogViewPage1ToolStripTextBox2.Font = Global.myFontArialN_9_75;
                LogViewPage1ToolStripTextBox3.Font = Global.myFontArialN_9_75;
                LogViewPage1ToolStripTextBox4.Font = Global.myFontArialN_9_75;
                LogTotalPage1ToolStripLabel1.Font = Global.myFontArialN_9_75;
                LogTotalPage1ToolStripLabel2.Font = Global.myFontArialN_9_75;
                LogTotalPage1ToolStripLabel3.Font = Global.myFontArialN_9_75;
                LogTotalPage1ToolStripLabel4.Font = Global.myFontArialN_9_75;

                // Every branch writes the same set of controls and Global entries, so the form
                // ends up fully in one language. Any control added to one branch must be added to
                // all three, or it keeps the previous language's caption after a switch.
                switch (leng)
                {
                    // Traditional Chinese branch. For each instrument index, a connected
                    // instrument gets the demo word when DemoTest is set, or else the connected
                    // word with InterfaceTypeString appended. A disconnected one gets the
                    // disconnected word. DemoTest is a single flag, so in demo mode every
                    // connected instrument shows the demo word.
                    case 1:
                        
                        //連線狀態
                        if (Global.ConnectFlag[0])
                        {
                            // ConnectFlag is checked first, so a disconnected instrument shows the
                            // disconnected word even when DemoTest is true.
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[0] = "展示";
                            }
                            else
                            {
                                // The interface string is joined with no separator, so any spacing
                                // or brackets must already be part of InterfaceTypeString[0].
                                Global.ConnectStatus[0] = "已連線" + Global.InterfaceTypeString[0];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[0] = "已斷線";
                        }
                        // Indexes 1 to 3 repeat the same three-way choice, each with its own
                        // ConnectFlag and InterfaceTypeString entry.
                        if (Global.ConnectFlag[1])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[1] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[1] = "已連線" + Global.InterfaceTypeString[1];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[1] = "已斷線";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[2] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[2] = "已連線" + Global.InterfaceTypeString[2];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[2] = "已斷線";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[3] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[3] = "已連線" + Global.InterfaceTypeString[3];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[3] = "已斷線";
                        }
                        // Only the caption is written to this status label. This method stores the
                        // per-instrument state in Global.ConnectStatus and does not show it here.
                        toolStripStatusLabel1.Text = "狀態 :";

                        //選單語言
                        CopyToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        PasteToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        // The Copy caption reflects the copy count of the instrument tab currently
                        // selected. If SelectedIndex is outside 0 to 3, for example -1 with no tab
                        // selected, neither Copy nor Paste caption changes and both keep the
                        // previous language's text, though their fonts were already switched.
                        switch (InstrumentTabControl.SelectedIndex)
                        {
                            case 0:
                                if (Global.CopyListTotalCount[0] > 0)
                                {
                                    // The count is formatted with the en-US culture, so it prints
                                    // as plain ASCII digits whatever the thread culture is. A
                                    // count of 0 or less falls to the bare caption with no
                                    // brackets.
                                    CopyToolStripMenuItem.Text = "複製 (" + Global.CopyListTotalCount[0].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "複製";
                                }
                                PasteToolStripMenuItem.Text = "貼上";
                                break;
                            case 1:
                                // Tab 1 reads CopyListTotalCount[1]; each case indexes the array
                                // with its own tab number.
                                if (Global.CopyListTotalCount[1] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "複製 (" + Global.CopyListTotalCount[1].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "複製";
                                }
                                PasteToolStripMenuItem.Text = "貼上";
                                break;
                            case 2:
                                if (Global.CopyListTotalCount[2] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "複製 (" + Global.CopyListTotalCount[2].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "複製";
                                }
                                PasteToolStripMenuItem.Text = "貼上";
                                break;
                            case 3:
                                if (Global.CopyListTotalCount[3] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "複製 (" + Global.CopyListTotalCount[3].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "複製";
                                }
                                PasteToolStripMenuItem.Text = "貼上";
                                break;
                        }

                        // Every menu entry, including the three language choices, gets the CHT
                        // font, so the language names show in the current UI font.
                        SystemToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        connectToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        saveToExeclToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        languareToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        exitToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        englishToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        chineseCHTToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        chineseCHSToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        parameterToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        saveToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        loadToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        OperateWindowsToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        AddAlarmToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        trendChartInfoWindowsToolStripMenuItem.Font = Global.myFontCHT_9_75;
                        abortToolStripMenuItem1.Font = Global.myFontCHT_9_75;
                        MonitortoolStripTextBox.Font = Global.myFontCHT_9_75;
                      

                        // The top-level menu captions keep their mnemonic letters in brackets in
                        // every language. That way the same letter stays visible next to the
                        // translated word.
                        SystemToolStripMenuItem.Text = "系統(S)";
                        connectToolStripMenuItem.Text = "連線";
                        saveToExeclToolStripMenuItem.Text = "匯出";
                        languareToolStripMenuItem.Text = "語言";
                        exitToolStripMenuItem.Text = "離開";
                        // Exactly one language item ends up checked: the one for this branch. The
                        // other two branches do the same for their own item, so the checkmarks
                        // always match the last leng applied.
                        englishToolStripMenuItem.Checked = false;
                        chineseCHTToolStripMenuItem.Checked = true;
                        chineseCHSToolStripMenuItem.Checked = false;
                        englishToolStripMenuItem.Text = "英文";
                        chineseCHTToolStripMenuItem.Text = "繁體中文";
                        chineseCHSToolStripMenuItem.Text = "簡體中文";
                        parameterToolStripMenuItem.Text = "參數(P)";
                        saveToolStripMenuItem.Text = "儲存";
                        loadToolStripMenuItem.Text = "載入";
                        OperateWindowsToolStripMenuItem.Text = "操作(O)";
                        AddAlarmToolStripMenuItem.Text = "警報視窗";
                        trendChartInfoWindowsToolStripMenuItem.Text = "趨勢圖資訊視窗";
                        abortToolStripMenuItem1.Text = "關於(A)";
                        MonitortoolStripTextBox.Text = "監視 :";

                        //多重控制
                        toolStripMultiControlButton.Font = Global.myFontCHT_11_25;
                        // The multi-control toolbar uses the larger 11.25-point font, unlike the
                        // 9.75-point menus.
                        toolStripLabel1.Font = Global.myFontCHT_11_25;
                        toolStripLabel2.Font = Global.myFontCHT_11_25;
                        toolStripLabel3.Font = Global.myFontCHT_11_25;
                        toolStripLabel5.Font = Global.myFontCHT_11_25;
                        toolStripLabel6.Font = Global.myFontCHT_11_25;

                        // These toolbar captions label fields whose values come from elsewhere.
                        // Only the caption words change here.
                        toolStripMultiControlButton.Text = "多重控制";
                        toolStripLabel1.Text = "狀態 :";
                        toolStripLabel2.Text = "掃描次數 :";
                        toolStripLabel3.Text = "掃描開始 :";
                        toolStripLabel5.Text = "掃描結束 :";
                        toolStripLabel6.Text = "間隔 :";

                        //Scan選單1
                        ScanChannelSetup1TabPage.Font = Global.myFontCHT_9_75;
                        // Each instrument has four scan sub-pages: channel setup, parameters, data
                        // and graph. All four instruments get the same font.
                        ScanChannelSetup2TabPage.Font = Global.myFontCHT_9_75;
                        ScanChannelSetup3TabPage.Font = Global.myFontCHT_9_75;
                        ScanChannelSetup4TabPage.Font = Global.myFontCHT_9_75;
                        ScanInterval1TabPage.Font = Global.myFontCHT_9_75;
                        ScanInterval2TabPage.Font = Global.myFontCHT_9_75;
                        ScanInterval3TabPage.Font = Global.myFontCHT_9_75;
                        ScanInterval4TabPage.Font = Global.myFontCHT_9_75;                      
                        ScanData1TabPage.Font = Global.myFontCHT_9_75;
                        ScanData2TabPage.Font = Global.myFontCHT_9_75;
                        ScanData3TabPage.Font = Global.myFontCHT_9_75;
                        ScanData4TabPage.Font = Global.myFontCHT_9_75;
                        ScanDataGraph1TabPage.Font = Global.myFontCHT_9_75;
                        ScanDataGraph2TabPage.Font = Global.myFontCHT_9_75;
                        ScanDataGraph3TabPage.Font = Global.myFontCHT_9_75;
                        ScanDataGraph4TabPage.Font = Global.myFontCHT_9_75;

                        // All four instruments share identical captions, so the four assignments
                        // per caption differ only in the instrument digit.
                        ScanChannelSetup1TabPage.Text = "配置通道";
                        ScanChannelSetup2TabPage.Text = "配置通道";
                        ScanChannelSetup3TabPage.Text = "配置通道";
                        ScanChannelSetup4TabPage.Text = "配置通道";
                        ScanInterval1TabPage.Text = "配置参数";
                        ScanInterval2TabPage.Text = "配置参数";
                        ScanInterval3TabPage.Text = "配置参数";
                        ScanInterval4TabPage.Text = "配置参数";
                        ScanData1TabPage.Text = "數據顯示";
                        ScanData2TabPage.Text = "數據顯示";
                        ScanData3TabPage.Text = "數據顯示";
                        ScanData4TabPage.Text = "數據顯示";
                        ScanDataGraph1TabPage.Text = "圖形顯示";
                        ScanDataGraph2TabPage.Text = "圖形顯示";
                        ScanDataGraph3TabPage.Text = "圖形顯示";
                        ScanDataGraph4TabPage.Text = "圖形顯示";

                        //多儀器
                        Instrument1TabPage.Font = Global.myFontCHT_9_75;
                        // Instrument tab fonts are set before their captions below.
                        Instrument2TabPage.Font = Global.myFontCHT_9_75;
                        Instrument3TabPage.Font = Global.myFontCHT_9_75;
                        Instrument4TabPage.Font = Global.myFontCHT_9_75;
                        // A connected instrument's tab shows its ProductSerialNumber in brackets
                        // after the name. When disconnected, instrument 1 keeps its plain name
                        // while instruments 2 to 4 collapse to "-".
                        if (Global.ConnectFlag[0])
                        {
                            Instrument1TabPage.Text = "儀器1 (" + Global.ProductSerialNumber[0] + ")";
                        }
                        else
                        {
                            Instrument1TabPage.Text = "儀器1";
                        }
                        if (Global.ConnectFlag[1])
                        {
                            Instrument2TabPage.Text = "儀器2 (" + Global.ProductSerialNumber[1] + ")";
                        }
                        else
                        {
                            // Unlike instrument 1, an unconnected instrument 2 tab shows only a
                            // dash.
                            Instrument2TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            Instrument3TabPage.Text = "儀器3 (" + Global.ProductSerialNumber[2] + ")";
                        }
                        else
                        {
                            Instrument3TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            Instrument4TabPage.Text = "儀器4 (" + Global.ProductSerialNumber[3] + ")";
                        }
                        else
                        {
                            Instrument4TabPage.Text = "-";
                        }

                        //Scan選單1
                        LogFileName1GroupBox.Font = Global.myFontCHT_9_75;
                        // The log file-name group and its three naming-mode radio buttons get the
                        // CHT font for each instrument.
                        LogFileName2GroupBox.Font = Global.myFontCHT_9_75;
                        LogFileName3GroupBox.Font = Global.myFontCHT_9_75;
                        LogFileName4GroupBox.Font = Global.myFontCHT_9_75;
                        LogCountName1RadioButton.Font = Global.myFontCHT_9_75;
                        LogCountName2RadioButton.Font = Global.myFontCHT_9_75;
                        LogCountName3RadioButton.Font = Global.myFontCHT_9_75;
                        LogCountName4RadioButton.Font = Global.myFontCHT_9_75;
                        LogTimeName1RadioButton.Font = Global.myFontCHT_9_75;
                        LogTimeName2RadioButton.Font = Global.myFontCHT_9_75;
                        LogTimeName3RadioButton.Font = Global.myFontCHT_9_75;
                        LogTimeName4RadioButton.Font = Global.myFontCHT_9_75;
                        LogManualName1RadioButton.Font = Global.myFontCHT_9_75;
                        LogManualName2RadioButton.Font = Global.myFontCHT_9_75;
                        LogManualName3RadioButton.Font = Global.myFontCHT_9_75;
                        LogManualName4RadioButton.Font = Global.myFontCHT_9_75;
                        LogOfRows1Label.Font = Global.myFontCHT_9_75;
                        LogOfRows2Label.Font = Global.myFontCHT_9_75;
                        LogOfRows3Label.Font = Global.myFontCHT_9_75;
                        LogOfRows4Label.Font = Global.myFontCHT_9_75;
                        Directory1Button.Font = Global.myFontCHT_9_75;
                        Directory2Button.Font = Global.myFontCHT_9_75;
                        Directory3Button.Font = Global.myFontCHT_9_75;
                        Directory4Button.Font = Global.myFontCHT_9_75;

                        // Graph buffer group, its radio button and the size label.
                        GraphDisplayMode1GroupBox.Font = Global.myFontCHT_9_75;
                        GraphDisplayMode2GroupBox.Font = Global.myFontCHT_9_75;
                        GraphDisplayMode3GroupBox.Font = Global.myFontCHT_9_75;
                        GraphDisplayMode4GroupBox.Font = Global.myFontCHT_9_75;
                        GraphRecentRadio1Button.Font = Global.myFontCHT_9_75;
                        GraphRecentRadio2Button.Font = Global.myFontCHT_9_75;
                        GraphRecentRadio3Button.Font = Global.myFontCHT_9_75;
                        GraphRecentRadio4Button.Font = Global.myFontCHT_9_75;
                        BufferSize1Label.Font = Global.myFontCHT_9_75;
                        BufferSize2Label.Font = Global.myFontCHT_9_75;
                        BufferSize3Label.Font = Global.myFontCHT_9_75;
                        BufferSize4Label.Font = Global.myFontCHT_9_75;

                        // The start-mode radio buttons whose captions are set later in this branch
                        // are also read after the switch to build the start descriptions.
                        ScanStart1GroupBox.Font = Global.myFontCHT_9_75;
                        ScanStart2GroupBox.Font = Global.myFontCHT_9_75;
                        ScanStart3GroupBox.Font = Global.myFontCHT_9_75;
                        ScanStart4GroupBox.Font = Global.myFontCHT_9_75;
                        ScanStartAtIMM1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtIMM2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtIMM3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtIMM4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtAlarm1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtAlarm2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtAlarm3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtAlarm4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtTime1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtTime2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtTime3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtTime4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtExtTrigger1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtExtTrigger2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtExtTrigger3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanStartAtExtTrigger4RadioButton.Font = Global.myFontCHT_9_75;

                        // Only the interval group box is translated. Its numeric inputs and unit
                        // labels kept their common Arial Narrow font above.
                        Interval1GroupBox.Font = Global.myFontCHT_9_75;
                        Interval2GroupBox.Font = Global.myFontCHT_9_75;
                        Interval3GroupBox.Font = Global.myFontCHT_9_75;
                        Interval4GroupBox.Font = Global.myFontCHT_9_75;

                        // End-mode group and its four radio buttons; their captions feed the end
                        // descriptions built after the switch.
                        ScanEnd1GroupBox.Font = Global.myFontCHT_9_75;
                        ScanEnd2GroupBox.Font = Global.myFontCHT_9_75;
                        ScanEnd3GroupBox.Font = Global.myFontCHT_9_75;
                        ScanEnd4GroupBox.Font = Global.myFontCHT_9_75;
                        ScanEndAtManual1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtManual2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtManual3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtManual4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtInterval1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtInterval2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtInterval3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtInterval4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtTime1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtTime2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtTime3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndAtTime4RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndDuration1RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndDuration2RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndDuration3RadioButton.Font = Global.myFontCHT_9_75;
                        ScanEndDuration4RadioButton.Font = Global.myFontCHT_9_75;
                        // In DataDisplayModeNRadioButtonM, N is the option (1 or 2) and M the
                        // instrument number.
                        DataDisplayMode1GroupBox.Font = Global.myFontCHT_9_75;
                        DataDisplayMode2GroupBox.Font = Global.myFontCHT_9_75;
                        DataDisplayMode3GroupBox.Font = Global.myFontCHT_9_75;
                        DataDisplayMode4GroupBox.Font = Global.myFontCHT_9_75;
                        DataDisplayMode1RadioButton1.Font = Global.myFontCHT_9_75;
                        DataDisplayMode1RadioButton2.Font = Global.myFontCHT_9_75;
                        DataDisplayMode1RadioButton3.Font = Global.myFontCHT_9_75;
                        DataDisplayMode1RadioButton4.Font = Global.myFontCHT_9_75;
                        DataDisplayMode2RadioButton1.Font = Global.myFontCHT_9_75;
                        DataDisplayMode2RadioButton2.Font = Global.myFontCHT_9_75;
                        DataDisplayMode2RadioButton3.Font = Global.myFontCHT_9_75;
                        DataDisplayMode2RadioButton4.Font = Global.myFontCHT_9_75;

                        // The auto-gain group box and its speed label get the CHT font for each
                        // instrument.
                        AutoGain1GroupBox.Font = Global.myFontCHT_9_75;
                        AutoGain2GroupBox.Font = Global.myFontCHT_9_75;
                        AutoGain3GroupBox.Font = Global.myFontCHT_9_75;
                        AutoGain4GroupBox.Font = Global.myFontCHT_9_75;
                        AutoGainUseSpeed1Label.Font = Global.myFontCHT_9_75;
                        AutoGainUseSpeed2Label.Font = Global.myFontCHT_9_75;
                        AutoGainUseSpeed3Label.Font = Global.myFontCHT_9_75;
                        AutoGainUseSpeed4Label.Font = Global.myFontCHT_9_75;

                        // Naming-mode captions are identical across instruments; only the control
                        // digit changes.
                        LogFileName1GroupBox.Text = "檔案紀錄名稱";
                        LogFileName2GroupBox.Text = "檔案紀錄名稱";
                        LogFileName3GroupBox.Text = "檔案紀錄名稱";
                        LogFileName4GroupBox.Text = "檔案紀錄名稱";
                        LogCountName1RadioButton.Text = "計數";
                        LogCountName2RadioButton.Text = "計數";
                        LogCountName3RadioButton.Text = "計數";
                        LogCountName4RadioButton.Text = "計數";
                        LogTimeName1RadioButton.Text = "日期時間";
                        LogTimeName2RadioButton.Text = "日期時間";
                        LogTimeName3RadioButton.Text = "日期時間";
                        LogTimeName4RadioButton.Text = "日期時間";
                        LogManualName1RadioButton.Text = "自訂";
                        LogManualName2RadioButton.Text = "自訂";
                        LogManualName3RadioButton.Text = "自訂";
                        LogManualName4RadioButton.Text = "自訂";
                        LogOfRows1Label.Text = "紀錄最大行數";
                        LogOfRows2Label.Text = "紀錄最大行數";
                        LogOfRows3Label.Text = "紀錄最大行數";
                        LogOfRows4Label.Text = "紀錄最大行數";
                        Directory1Button.Text = "目錄";
                        Directory2Button.Text = "目錄";
                        Directory3Button.Text = "目錄";
                        Directory4Button.Text = "目錄";

                        // The buffer-size caption labels the common-font NumericUpDown set before
                        // the switch.
                        GraphDisplayMode1GroupBox.Text = "圖形顯示緩衝";
                        GraphDisplayMode2GroupBox.Text = "圖形顯示緩衝";
                        GraphDisplayMode3GroupBox.Text = "圖形顯示緩衝";
                        GraphDisplayMode4GroupBox.Text = "圖形顯示緩衝";
                        GraphRecentRadio1Button.Text = "最後的緩衝";
                        GraphRecentRadio2Button.Text = "最後的緩衝";
                        GraphRecentRadio3Button.Text = "最後的緩衝";
                        GraphRecentRadio4Button.Text = "最後的緩衝";
                        BufferSize1Label.Text = "大小";
                        BufferSize2Label.Text = "大小";
                        BufferSize3Label.Text = "大小";
                        BufferSize4Label.Text = "大小";

                        // These start captions must be in place before the code after the switch
                        // runs, because that code copies them into the status label and
                        // Global.ScanStartMethodString.
                        ScanStart1GroupBox.Text = "掃描開始";
                        ScanStart2GroupBox.Text = "掃描開始";
                        ScanStart3GroupBox.Text = "掃描開始";
                        ScanStart4GroupBox.Text = "掃描開始";
                        ScanStartAtIMM1RadioButton.Text = "立即";
                        ScanStartAtIMM2RadioButton.Text = "立即";
                        ScanStartAtIMM3RadioButton.Text = "立即";
                        ScanStartAtIMM4RadioButton.Text = "立即";
                        ScanStartAtAlarm1RadioButton.Text = "警報時";
                        ScanStartAtAlarm2RadioButton.Text = "警報時";
                        ScanStartAtAlarm3RadioButton.Text = "警報時";
                        ScanStartAtAlarm4RadioButton.Text = "警報時";
                        ScanStartAtTime1RadioButton.Text = "定時";
                        ScanStartAtTime2RadioButton.Text = "定時";
                        ScanStartAtTime3RadioButton.Text = "定時";
                        ScanStartAtTime4RadioButton.Text = "定時";
                        ScanStartAtExtTrigger1RadioButton.Text = "接收外部觸發時";
                        ScanStartAtExtTrigger2RadioButton.Text = "接收外部觸發時";
                        ScanStartAtExtTrigger3RadioButton.Text = "接收外部觸發時";
                        ScanStartAtExtTrigger4RadioButton.Text = "接收外部觸發時";

                        // Caption of the interval group only.
                        Interval1GroupBox.Text = "間隔";
                        Interval2GroupBox.Text = "間隔";
                        Interval3GroupBox.Text = "間隔";
                        Interval4GroupBox.Text = "間隔";

                        // The end captions set here are the ones the end-mode switches after the
                        // language switch copy into Global.ScanEndMethodString.
                        ScanEnd1GroupBox.Text = "掃描結束";
                        ScanEnd2GroupBox.Text = "掃描結束";
                        ScanEnd3GroupBox.Text = "掃描結束";
                        ScanEnd4GroupBox.Text = "掃描結束";
                        ScanEndAtManual1RadioButton.Text = "手動按停止按鈕";
                        ScanEndAtManual2RadioButton.Text = "手動按停止按鈕";
                        ScanEndAtManual3RadioButton.Text = "手動按停止按鈕";
                        ScanEndAtManual4RadioButton.Text = "手動按停止按鈕";
                        ScanEndAtInterval1RadioButton.Text = "掃描設定次數後";
                        ScanEndAtInterval2RadioButton.Text = "掃描設定次數後";
                        ScanEndAtInterval3RadioButton.Text = "掃描設定次數後";
                        ScanEndAtInterval4RadioButton.Text = "掃描設定次數後";
                        ScanEndAtTime1RadioButton.Text = "定時";
                        ScanEndAtTime2RadioButton.Text = "定時";
                        ScanEndAtTime3RadioButton.Text = "定時";
                        ScanEndAtTime4RadioButton.Text = "定時";
                        ScanEndDuration1RadioButton.Text = "經過時間";
                        ScanEndDuration2RadioButton.Text = "經過時間";
                        ScanEndDuration3RadioButton.Text = "經過時間";
                        ScanEndDuration4RadioButton.Text = "經過時間";

                        // The scientific and floating-point captions go on the two data-display
                        // radio buttons of each instrument.
                        DataDisplayMode1GroupBox.Text = "數據顯示模式";
                        DataDisplayMode2GroupBox.Text = "數據顯示模式";
                        DataDisplayMode3GroupBox.Text = "數據顯示模式";
                        DataDisplayMode4GroupBox.Text = "數據顯示模式";
                        DataDisplayMode1RadioButton1.Text = "科學符號";
                        DataDisplayMode1RadioButton2.Text = "科學符號";
                        DataDisplayMode1RadioButton3.Text = "科學符號";
                        DataDisplayMode1RadioButton4.Text = "科學符號";
                        DataDisplayMode2RadioButton1.Text = "浮點數";
                        DataDisplayMode2RadioButton2.Text = "浮點數";
                        DataDisplayMode2RadioButton3.Text = "浮點數";
                        DataDisplayMode2RadioButton4.Text = "浮點數";

                        // Auto-gain captions for the group box and speed label.
                        AutoGain1GroupBox.Text = "自動增益 (迴圈與迴圈之間)";
                        AutoGain2GroupBox.Text = "自動增益 (迴圈與迴圈之間)";
                        AutoGain3GroupBox.Text = "自動增益 (迴圈與迴圈之間)";
                        AutoGain4GroupBox.Text = "自動增益 (迴圈與迴圈之間)";
                        AutoGainUseSpeed1Label.Text = "使用速度";
                        AutoGainUseSpeed2Label.Text = "使用速度";
                        AutoGainUseSpeed3Label.Text = "使用速度";
                        AutoGainUseSpeed4Label.Text = "使用速度";

                        //狀態列
                        ScanStatustoolStripLabel.Font = Global.myFontCHT_11_25;
                        // The sweep-count and interval status labels keep Arial Narrow 11.25 in
                        // all three branches, while the status and method labels switch to the
                        // language font.
                        ScanSweepCounttoolStripLabel.Font = Global.myFontArialN_11_25;
                        ScanStartMethodtoolStripLabel.Font = Global.myFontCHT_11_25;
                        ScanEndMethodtoolStripLabel.Font = Global.myFontCHT_11_25;
                        ScanIntervaltoolStripLabel.Font = Global.myFontArialN_11_25;

                        //趨勢圖
                        TrendChart1TabPage.Font = Global.myFontCHT_9_75;
                        // Trend chart and histogram tab pages, the chart option and capture
                        // groups, and their buttons are set per instrument.
                        TrendChart2TabPage.Font = Global.myFontCHT_9_75;
                        TrendChart3TabPage.Font = Global.myFontCHT_9_75;
                        TrendChart4TabPage.Font = Global.myFontCHT_9_75;
                        Histogram1TabPage.Font = Global.myFontCHT_9_75;
                        Histogram2TabPage.Font = Global.myFontCHT_9_75;
                        Histogram3TabPage.Font = Global.myFontCHT_9_75;
                        Histogram4TabPage.Font = Global.myFontCHT_9_75;
                        TrendChartOption1GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartOption2GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartOption3GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartOption4GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartCapture1GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartCapture2GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartCapture3GroupBox.Font = Global.myFontCHT_9_75;
                        TrendChartCapture4GroupBox.Font = Global.myFontCHT_9_75;
                        Channels1Button.Font = Global.myFontCHT_9_75;
                        Channels2Button.Font = Global.myFontCHT_9_75;
                        Channels3Button.Font = Global.myFontCHT_9_75;
                        Channels4Button.Font = Global.myFontCHT_9_75;
                        TrendChartCapture1Button.Font = Global.myFontCHT_9_75;
                        TrendChartCapture2Button.Font = Global.myFontCHT_9_75;
                        TrendChartCapture3Button.Font = Global.myFontCHT_9_75;
                        TrendChartCapture4Button.Font = Global.myFontCHT_9_75;
                        // The axis groups, auto checkboxes and low/high labels get the CHT font;
                        // the matching value text boxes kept the common narrow font.
                        GraphXScale1GroupBox.Font = Global.myFontCHT_9_75;
                        GraphXScale2GroupBox.Font = Global.myFontCHT_9_75;
                        GraphXScale3GroupBox.Font = Global.myFontCHT_9_75;
                        GraphXScale4GroupBox.Font = Global.myFontCHT_9_75;
                        GraphPriXScaleAuto1CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriXScaleAuto2CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriXScaleAuto3CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriXScaleAuto4CheckBox.Font = Global.myFontCHT_9_75;
                        GraphXScaleLow1Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleLow2Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleLow3Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleLow4Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleHigh1Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleHigh2Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleHigh3Label.Font = Global.myFontCHT_9_75;
                        GraphXScaleHigh4Label.Font = Global.myFontCHT_9_75;
                        GraphYScale1GroupBox.Font = Global.myFontCHT_9_75;
                        GraphYScale2GroupBox.Font = Global.myFontCHT_9_75;
                        GraphYScale3GroupBox.Font = Global.myFontCHT_9_75;
                        GraphYScale4GroupBox.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleAuto1CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleAuto2CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleAuto3CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleAuto4CheckBox.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleLow1Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleLow2Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleLow3Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleLow4Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleHigh1Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleHigh2Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleHigh3Label.Font = Global.myFontCHT_9_75;
                        GraphPriYScaleHigh4Label.Font = Global.myFontCHT_9_75;
                        // Cursor caption labels sit next to the cursor value boxes set earlier.
                        PriCursorValue1Label.Font = Global.myFontCHT_9_75;
                        PriCursorValue2Label.Font = Global.myFontCHT_9_75;
                        PriCursorValue3Label.Font = Global.myFontCHT_9_75;
                        PriCursorValue4Label.Font = Global.myFontCHT_9_75;
                        SecCursorValue1Label.Font = Global.myFontCHT_9_75;
                        SecCursorValue2Label.Font = Global.myFontCHT_9_75;
                        SecCursorValue3Label.Font = Global.myFontCHT_9_75;
                        SecCursorValue4Label.Font = Global.myFontCHT_9_75;

                        // Tab captions for the trend chart and histogram pages.
                        TrendChart1TabPage.Text = "趨勢圖";
                        TrendChart2TabPage.Text = "趨勢圖";
                        TrendChart3TabPage.Text = "趨勢圖";
                        TrendChart4TabPage.Text = "趨勢圖";
                        Histogram1TabPage.Text = "直方圖";
                        Histogram2TabPage.Text = "直方圖";
                        Histogram3TabPage.Text = "直方圖";
                        Histogram4TabPage.Text = "直方圖";
                        TrendChartOption1GroupBox.Text = "選項";
                        TrendChartOption2GroupBox.Text = "選項";
                        TrendChartOption3GroupBox.Text = "選項";
                        TrendChartOption4GroupBox.Text = "選項";
                        TrendChartCapture1GroupBox.Text = "波形";
                        TrendChartCapture2GroupBox.Text = "波形";
                        TrendChartCapture3GroupBox.Text = "波形";
                        TrendChartCapture4GroupBox.Text = "波形";
                        Channels1Button.Text = "通道";
                        Channels2Button.Text = "通道";
                        Channels3Button.Text = "通道";
                        Channels4Button.Text = "通道";
                        // The capture button caption is the word for save, the same one the
                        // parameter Save menu entry uses in this branch.
                        TrendChartCapture1Button.Text = "儲存";
                        TrendChartCapture2Button.Text = "儲存";
                        TrendChartCapture3Button.Text = "儲存";
                        TrendChartCapture4Button.Text = "儲存";
                        // Axis group captions carry the axis letter in Latin script in front of
                        // the translated word.
                        GraphXScale1GroupBox.Text = "X軸刻度";
                        GraphXScale2GroupBox.Text = "X軸刻度";
                        GraphXScale3GroupBox.Text = "X軸刻度";
                        GraphXScale4GroupBox.Text = "X軸刻度";
                        GraphPriXScaleAuto1CheckBox.Text = "自動";
                        GraphPriXScaleAuto2CheckBox.Text = "自動";
                        GraphPriXScaleAuto3CheckBox.Text = "自動";
                        GraphPriXScaleAuto4CheckBox.Text = "自動";
                        GraphXScaleLow1Label.Text = "低";
                        GraphXScaleLow2Label.Text = "低";
                        GraphXScaleLow3Label.Text = "低";
                        GraphXScaleLow4Label.Text = "低";
                        GraphXScaleHigh1Label.Text = "高";
                        GraphXScaleHigh2Label.Text = "高";
                        GraphXScaleHigh3Label.Text = "高";
                        GraphXScaleHigh4Label.Text = "高";
                        GraphYScale1GroupBox.Text = "Y軸刻度";
                        GraphYScale2GroupBox.Text = "Y軸刻度";
                        GraphYScale3GroupBox.Text = "Y軸刻度";
                        GraphYScale4GroupBox.Text = "Y軸刻度";
                        GraphPriYScaleAuto1CheckBox.Text = "自動";
                        GraphPriYScaleAuto2CheckBox.Text = "自動";
                        GraphPriYScaleAuto3CheckBox.Text = "自動";
                        GraphPriYScaleAuto4CheckBox.Text = "自動";
                        GraphPriYScaleLow1Label.Text = "低";
                        GraphPriYScaleLow2Label.Text = "低";
                        GraphPriYScaleLow3Label.Text = "低";
                        GraphPriYScaleLow4Label.Text = "低";
                        GraphPriYScaleHigh1Label.Text = "高";
                        GraphPriYScaleHigh2Label.Text = "高";
                        GraphPriYScaleHigh3Label.Text = "高";
                        GraphPriYScaleHigh4Label.Text = "高";
                        // The primary and secondary cursor labels differ only by their trailing
                        // number.
                        PriCursorValue1Label.Text = "數值1";
                        PriCursorValue2Label.Text = "數值1";
                        PriCursorValue3Label.Text = "數值1";
                        PriCursorValue4Label.Text = "數值1";
                        SecCursorValue1Label.Text = "數值2";
                        SecCursorValue2Label.Text = "數值2";
                        SecCursorValue3Label.Text = "數值2";
                        SecCursorValue4Label.Text = "數值2";

                        //直方圖
                        Histogram1GroupBox.Font = Global.myFontCHT_9_75;
                        // Histogram option groups and their labels get the CHT font per
                        // instrument.
                        Histogram2GroupBox.Font = Global.myFontCHT_9_75;
                        Histogram3GroupBox.Font = Global.myFontCHT_9_75;
                        Histogram4GroupBox.Font = Global.myFontCHT_9_75;
                        HistogramEnable1CheckBox.Font = Global.myFontCHT_9_75;
                        HistogramEnable2CheckBox.Font = Global.myFontCHT_9_75;
                        HistogramEnable3CheckBox.Font = Global.myFontCHT_9_75;
                        HistogramEnable4CheckBox.Font = Global.myFontCHT_9_75;
                        HistogramChannel1Label.Font = Global.myFontCHT_9_75;
                        HistogramChannel2Label.Font = Global.myFontCHT_9_75;
                        HistogramChannel3Label.Font = Global.myFontCHT_9_75;
                        HistogramChannel4Label.Font = Global.myFontCHT_9_75;
                        HistogramBins1GroupBox.Font = Global.myFontCHT_9_75;
                        HistogramBins2GroupBox.Font = Global.myFontCHT_9_75;
                        HistogramBins3GroupBox.Font = Global.myFontCHT_9_75;
                        HistogramBins4GroupBox.Font = Global.myFontCHT_9_75;
                        HistogramBins1Label.Font = Global.myFontCHT_9_75;
                        HistogramBins2Label.Font = Global.myFontCHT_9_75;
                        HistogramBins3Label.Font = Global.myFontCHT_9_75;
                        HistogramBins4Label.Font = Global.myFontCHT_9_75;                     
                        HisTotalCount1Label.Font = Global.myFontCHT_9_75;
                        HisTotalCount2Label.Font = Global.myFontCHT_9_75;
                        HisTotalCount3Label.Font = Global.myFontCHT_9_75;
                        HisTotalCount4Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorClass1Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorClass2Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorClass3Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorClass4Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorValue1Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorValue2Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorValue3Label.Font = Global.myFontCHT_9_75;
                        HisPriCursorValue4Label.Font = Global.myFontCHT_9_75;

                        Histogram1GroupBox.Text = "選項";
                        Histogram2GroupBox.Text = "選項";
                        Histogram3GroupBox.Text = "選項";
                        Histogram4GroupBox.Text = "選項";
                        HistogramEnable1CheckBox.Text = "啟動";
                        HistogramEnable2CheckBox.Text = "啟動";
                        HistogramEnable3CheckBox.Text = "啟動";
                        HistogramEnable4CheckBox.Text = "啟動";
                        HistogramChannel1Label.Text = "通道";
                        HistogramChannel2Label.Text = "通道";
                        HistogramChannel3Label.Text = "通道";
                        HistogramChannel4Label.Text = "通道";
                        // The "Bins" caption stays in English in every branch.
                        HistogramBins1GroupBox.Text = "Bins";
                        HistogramBins2GroupBox.Text = "Bins";
                        HistogramBins3GroupBox.Text = "Bins";
                        HistogramBins4GroupBox.Text = "Bins";
                        // The range is caption text only; this method sets no limits on the
                        // HistogramBins inputs.
                        HistogramBins1Label.Text = "(範圍:10~1000)";
                        HistogramBins2Label.Text = "(範圍:10~1000)";
                        HistogramBins3Label.Text = "(範圍:10~1000)";
                        HistogramBins4Label.Text = "(範圍:10~1000)";
                        // The arrow labels precede the computed total, class and count readouts
                        // whose fonts were set before the switch.
                        HisTotalCount1Label.Text = "總計 =>";
                        HisTotalCount2Label.Text = "總計 =>";
                        HisTotalCount3Label.Text = "總計 =>";
                        HisTotalCount4Label.Text = "總計 =>";
                        HisPriCursorClass1Label.Text = "組別 =>";
                        HisPriCursorClass2Label.Text = "組別 =>";
                        HisPriCursorClass3Label.Text = "組別 =>";
                        HisPriCursorClass4Label.Text = "組別 =>";
                        HisPriCursorValue1Label.Text = "數量 =>";
                        HisPriCursorValue2Label.Text = "數量 =>";
                        HisPriCursorValue3Label.Text = "數量 =>";
                        HisPriCursorValue4Label.Text = "數量 =>";

                        //Load1
                        OpenFileGroupBox1.Font = Global.myFontCHT_9_75;
                        // Load1 panels: the open-file group, the open and load-current buttons,
                        // the count labels and the file-name label.
                        OpenFileGroupBox2.Font = Global.myFontCHT_9_75;
                        OpenFileGroupBox3.Font = Global.myFontCHT_9_75;
                        OpenFileGroupBox4.Font = Global.myFontCHT_9_75;
                        LogOpenFileButton1.Font = Global.myFontCHT_9_75;
                        LogOpenFileButton2.Font = Global.myFontCHT_9_75;
                        LogOpenFileButton3.Font = Global.myFontCHT_9_75;
                        LogOpenFileButton4.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFileButton1.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFileButton2.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFileButton3.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFileButton4.Font = Global.myFontCHT_9_75;                     
                        LogTotalCHLabel1.Font = Global.myFontCHT_9_75;
                        LogTotalCHLabel2.Font = Global.myFontCHT_9_75;
                        LogTotalCHLabel3.Font = Global.myFontCHT_9_75;
                        LogTotalCHLabel4.Font = Global.myFontCHT_9_75;                   
                        LogTotalLabel1.Font = Global.myFontCHT_9_75;
                        LogTotalLabel2.Font = Global.myFontCHT_9_75;
                        LogTotalLabel3.Font = Global.myFontCHT_9_75;
                        LogTotalLabel4.Font = Global.myFontCHT_9_75;
                        LogViewPageToolStripLabel1.Font = Global.myFontCHT_9_75;
                        LogViewPageToolStripLabel2.Font = Global.myFontCHT_9_75;
                        LogViewPageToolStripLabel3.Font = Global.myFontCHT_9_75;
                        LogViewPageToolStripLabel4.Font = Global.myFontCHT_9_75;
                        FileNamelabel1.Font = Global.myFontCHT_9_75;
                        FileNamelabel2.Font = Global.myFontCHT_9_75;
                        FileNamelabel3.Font = Global.myFontCHT_9_75;
                        FileNamelabel4.Font = Global.myFontCHT_9_75;
             
                        // The Load1 captions have one-for-one counterparts in the Load2 section
                        // below.
                        OpenFileGroupBox1.Text = "載入紀錄檔案";
                        OpenFileGroupBox2.Text = "載入紀錄檔案";
                        OpenFileGroupBox3.Text = "載入紀錄檔案";
                        OpenFileGroupBox4.Text = "載入紀錄檔案";
                        LogOpenFileButton1.Text = "打開";
                        LogOpenFileButton2.Text = "打開";
                        LogOpenFileButton3.Text = "打開";
                        LogOpenFileButton4.Text = "打開";
                        LogOpenCurrentFileButton1.Text = "載入目前";
                        LogOpenCurrentFileButton2.Text = "載入目前";
                        LogOpenCurrentFileButton3.Text = "載入目前";
                        LogOpenCurrentFileButton4.Text = "載入目前";
                        LogTotalCHLabel1.Text = "通道數:";
                        LogTotalCHLabel2.Text = "通道數:";
                        LogTotalCHLabel3.Text = "通道數:";
                        LogTotalCHLabel4.Text = "通道數:";
                        LogTotalLabel1.Text = "總數:";
                        LogTotalLabel2.Text = "總數:";
                        LogTotalLabel3.Text = "總數:";
                        LogTotalLabel4.Text = "總數:";
                        LogViewPageToolStripLabel1.Text = "頁";
                        LogViewPageToolStripLabel2.Text = "頁";
                        LogViewPageToolStripLabel3.Text = "頁";
                        LogViewPageToolStripLabel4.Text = "頁";
                        FileNamelabel1.Text  = "檔案:";
                        FileNamelabel2.Text = "檔案:";
                        FileNamelabel3.Text = "檔案:";
                        FileNamelabel4.Text = "檔案:";

                        //Load2
                        OpenFile1GroupBox1.Font = Global.myFontCHT_9_75;
                        // Load2 panels, the controls with "1" inside their names, get the same
                        // fonts and captions as Load1.
                        OpenFile1GroupBox2.Font = Global.myFontCHT_9_75;
                        OpenFile1GroupBox3.Font = Global.myFontCHT_9_75;
                        OpenFile1GroupBox4.Font = Global.myFontCHT_9_75;
                        LogOpenFile1Button1.Font = Global.myFontCHT_9_75;
                        LogOpenFile1Button2.Font = Global.myFontCHT_9_75;
                        LogOpenFile1Button3.Font = Global.myFontCHT_9_75;
                        LogOpenFile1Button4.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFile1Button1.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFile1Button2.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFile1Button3.Font = Global.myFontCHT_9_75;
                        LogOpenCurrentFile1Button4.Font = Global.myFontCHT_9_75;
                        LogTotalCH1Label1.Font = Global.myFontCHT_9_75;
                        LogTotalCH1Label2.Font = Global.myFontCHT_9_75;
                        LogTotalCH1Label3.Font = Global.myFontCHT_9_75;
                        LogTotalCH1Label4.Font = Global.myFontCHT_9_75;
                        LogTotal1Label1.Font = Global.myFontCHT_9_75;
                        LogTotal1Label2.Font = Global.myFontCHT_9_75;
                        LogTotal1Label3.Font = Global.myFontCHT_9_75;
                        LogTotal1Label4.Font = Global.myFontCHT_9_75;
                        LogViewPage1ToolStripLabel1.Font = Global.myFontCHT_9_75;
                        LogViewPage1ToolStripLabel2.Font = Global.myFontCHT_9_75;
                        LogViewPage1ToolStripLabel3.Font = Global.myFontCHT_9_75;
                        LogViewPage1ToolStripLabel4.Font = Global.myFontCHT_9_75;
                        FileName1label1.Font = Global.myFontCHT_9_75;
                        FileName1label2.Font = Global.myFontCHT_9_75;
                        FileName1label3.Font = Global.myFontCHT_9_75;
                        FileName1label4.Font = Global.myFontCHT_9_75;

                        // The Load2 captions match Load1 word for word, so the two panel sets
                        // always show the same language.
                        OpenFile1GroupBox1.Text = "載入紀錄檔案";
                        OpenFile1GroupBox2.Text = "載入紀錄檔案";
                        OpenFile1GroupBox3.Text = "載入紀錄檔案";
                        OpenFile1GroupBox4.Text = "載入紀錄檔案";
                        LogOpenFile1Button1.Text = "打開";
                        LogOpenFile1Button2.Text = "打開";
                        LogOpenFile1Button3.Text = "打開";
                        LogOpenFile1Button4.Text = "打開";
                        LogOpenCurrentFile1Button1.Text = "載入目前";
                        LogOpenCurrentFile1Button2.Text = "載入目前";
                        LogOpenCurrentFile1Button3.Text = "載入目前";
                        LogOpenCurrentFile1Button4.Text = "載入目前";
                        LogTotalCH1Label1.Text = "通道數:";
                        LogTotalCH1Label2.Text = "通道數:";
                        LogTotalCH1Label3.Text = "通道數:";
                        LogTotalCH1Label4.Text = "通道數:";
                        LogTotal1Label1.Text = "總數:";
                        LogTotal1Label2.Text = "總數:";
                        LogTotal1Label3.Text = "總數:";
                        LogTotal1Label4.Text = "總數:";
                        LogViewPage1ToolStripLabel1.Text = "頁";
                        LogViewPage1ToolStripLabel2.Text = "頁";
                        LogViewPage1ToolStripLabel3.Text = "頁";
                        LogViewPage1ToolStripLabel4.Text = "頁";
                        FileName1label1.Text = "檔案:";
                        FileName1label2.Text = "檔案:";
                        FileName1label3.Text = "檔案:";
                        FileName1label4.Text = "檔案:";
                        // Leaving case 1 skips the other branches. The start and end descriptions
                        // after the switch then see the Traditional Chinese captions.
                        break;

                    // Simplified Chinese branch. It writes the same controls and Global entries as
                    // case 1 with CHS fonts and Simplified text, and the same three-way connection
                    // status per instrument.
                    case 2:
                        //連線狀態
                        if (Global.ConnectFlag[0])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[0] = "展示";
                            }
                            else
                            {
                                // The connected word is followed directly by
                                // InterfaceTypeString[0] with nothing in between.
                                Global.ConnectStatus[0] = "已联机" + Global.InterfaceTypeString[0];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[0] = "已断线";
                        }
                        // Instruments 1 to 3 each read their own ConnectFlag entry; DemoTest is
                        // shared.
                        if (Global.ConnectFlag[1])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[1] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[1] = "已联机" + Global.InterfaceTypeString[1];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[1] = "已断线";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[2] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[2] = "已联机" + Global.InterfaceTypeString[2];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[2] = "已断线";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[3] = "展示";
                            }
                            else
                            {
                                Global.ConnectStatus[3] = "已联机" + Global.InterfaceTypeString[3];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[3] = "已断线";
                        }
                        // Only the caption is written; the per-instrument status stays in
                        // Global.ConnectStatus.
                        toolStripStatusLabel1.Text = "状态 :";

                        //選單語言
                        CopyToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        PasteToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        // Same tab-driven Copy caption as case 1. An index outside 0 to 3 leaves
                        // the Copy and Paste text unchanged.
                        switch (InstrumentTabControl.SelectedIndex)
                        {
                            case 0:
                                if (Global.CopyListTotalCount[0] > 0)
                                {
                                    // Copy count in en-US digits; a count of 2 gives the
                                    // Simplified copy word followed by " (2)".
                                    CopyToolStripMenuItem.Text = "复制 (" + Global.CopyListTotalCount[0].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "复制";
                                }
                                PasteToolStripMenuItem.Text = "贴上";
                                break;
                            case 1:
                                if (Global.CopyListTotalCount[1] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "复制 (" + Global.CopyListTotalCount[1].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "复制";
                                }
                                PasteToolStripMenuItem.Text = "贴上";
                                break;
                            case 2:
                                if (Global.CopyListTotalCount[2] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "复制 (" + Global.CopyListTotalCount[2].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "复制";
                                }
                                PasteToolStripMenuItem.Text = "贴上";
                                break;
                            case 3:
                                if (Global.CopyListTotalCount[3] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "复制 (" + Global.CopyListTotalCount[3].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "复制";
                                }
                                PasteToolStripMenuItem.Text = "贴上";
                                break;
                        }

                        // All menu entries, including the language choices, switch to the CHS
                        // font.
                        SystemToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        connectToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        saveToExeclToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        languareToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        exitToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        englishToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        chineseCHTToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        chineseCHSToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        parameterToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        saveToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        loadToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        OperateWindowsToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        AddAlarmToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        trendChartInfoWindowsToolStripMenuItem.Font = Global.myFontCHS_9_75;
                        abortToolStripMenuItem1.Font = Global.myFontCHS_9_75;
                        MonitortoolStripTextBox.Font = Global.myFontCHS_9_75;


                        SystemToolStripMenuItem.Text = "系统(S)";
                        connectToolStripMenuItem.Text = "联机";
                        saveToExeclToolStripMenuItem.Text = "汇出";
                        languareToolStripMenuItem.Text = "语言";
                        exitToolStripMenuItem.Text = "离开";
                        englishToolStripMenuItem.Checked = false;
                        chineseCHTToolStripMenuItem.Checked = false;
                        // Only the Simplified item is checked after this branch.
                        chineseCHSToolStripMenuItem.Checked = true;
                        englishToolStripMenuItem.Text = "英文";
                        chineseCHTToolStripMenuItem.Text = "繁体中文";
                        chineseCHSToolStripMenuItem.Text = "简体中文";
                        parameterToolStripMenuItem.Text = "参数(P)";
                        saveToolStripMenuItem.Text = "储存";
                        loadToolStripMenuItem.Text = "载入";
                        OperateWindowsToolStripMenuItem.Text = "操作(O)";
                        AddAlarmToolStripMenuItem.Text = "警报窗口";
                        trendChartInfoWindowsToolStripMenuItem.Text = "趋势图信息窗口";
                        abortToolStripMenuItem1.Text = "关于(A)";
                        MonitortoolStripTextBox.Text = "监视:";

                        //多重控制
                        toolStripMultiControlButton.Font = Global.myFontCHS_11_25;
                        // Toolbar captions at 11.25 points with the CHS font.
                        toolStripLabel1.Font = Global.myFontCHS_11_25;
                        toolStripLabel2.Font = Global.myFontCHS_11_25;
                        toolStripLabel3.Font = Global.myFontCHS_11_25;
                        toolStripLabel5.Font = Global.myFontCHS_11_25;
                        toolStripLabel6.Font = Global.myFontCHS_11_25;

                        // The multi-control caption here uses different wording from the
                        // Traditional branch. Each branch's strings stand on their own.
                        toolStripMultiControlButton.Text = "多路控制";
                        toolStripLabel1.Text = "状态:";
                        toolStripLabel2.Text = "扫描次数:";
                        toolStripLabel3.Text = "扫描开始:";
                        toolStripLabel5.Text = "扫描结束:";
                        toolStripLabel6.Text = "间隔:";

                        //Scan選單1
                        ScanChannelSetup1TabPage.Font = Global.myFontCHS_9_75;
                        // Scan sub-page fonts for the four instruments.
                        ScanChannelSetup2TabPage.Font = Global.myFontCHS_9_75;
                        ScanChannelSetup3TabPage.Font = Global.myFontCHS_9_75;
                        ScanChannelSetup4TabPage.Font = Global.myFontCHS_9_75;
                        ScanInterval1TabPage.Font = Global.myFontCHS_9_75;
                        ScanInterval2TabPage.Font = Global.myFontCHS_9_75;
                        ScanInterval3TabPage.Font = Global.myFontCHS_9_75;
                        ScanInterval4TabPage.Font = Global.myFontCHS_9_75;
                        ScanData1TabPage.Font = Global.myFontCHS_9_75;
                        ScanData2TabPage.Font = Global.myFontCHS_9_75;
                        ScanData3TabPage.Font = Global.myFontCHS_9_75;
                        ScanData4TabPage.Font = Global.myFontCHS_9_75;
                        ScanDataGraph1TabPage.Font = Global.myFontCHS_9_75;
                        ScanDataGraph2TabPage.Font = Global.myFontCHS_9_75;
                        ScanDataGraph3TabPage.Font = Global.myFontCHS_9_75;
                        ScanDataGraph4TabPage.Font = Global.myFontCHS_9_75;

                        // Scan sub-page captions, identical for all instruments.
                        ScanChannelSetup1TabPage.Text = "配置信道";
                        ScanChannelSetup2TabPage.Text = "配置信道";
                        ScanChannelSetup3TabPage.Text = "配置信道";
                        ScanChannelSetup4TabPage.Text = "配置信道";
                        ScanInterval1TabPage.Text = "配置参数";
                        ScanInterval2TabPage.Text = "配置参数";
                        ScanInterval3TabPage.Text = "配置参数";
                        ScanInterval4TabPage.Text = "配置参数";
                        ScanData1TabPage.Text = "数据显示";
                        ScanData2TabPage.Text = "数据显示";
                        ScanData3TabPage.Text = "数据显示";
                        ScanData4TabPage.Text = "数据显示";
                        ScanDataGraph1TabPage.Text = "图形显示";
                        ScanDataGraph2TabPage.Text = "图形显示";
                        ScanDataGraph3TabPage.Text = "图形显示";
                        ScanDataGraph4TabPage.Text = "图形显示";

                        //多儀器
                        Instrument1TabPage.Font = Global.myFontCHS_9_75;
                        // Instrument tab fonts, then captions that depend on ConnectFlag.
                        Instrument2TabPage.Font = Global.myFontCHS_9_75;
                        Instrument3TabPage.Font = Global.myFontCHS_9_75;
                        Instrument4TabPage.Font = Global.myFontCHS_9_75;
                        // A connected instrument shows its serial number in brackets. A
                        // disconnected instrument 1 keeps its name and 2 to 4 show "-".
                        if (Global.ConnectFlag[0])
                        {
                            Instrument1TabPage.Text = "仪器1 (" + Global.ProductSerialNumber[0] + ")";
                        }
                        else
                        {
                            Instrument1TabPage.Text = "仪器1";
                        }
                        if (Global.ConnectFlag[1])
                        {
                            Instrument2TabPage.Text = "仪器2 (" + Global.ProductSerialNumber[1] + ")";
                        }
                        else
                        {
                            Instrument2TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            Instrument3TabPage.Text = "仪器3 (" + Global.ProductSerialNumber[2] + ")";
                        }
                        else
                        {
                            Instrument3TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            Instrument4TabPage.Text = "仪器4 (" + Global.ProductSerialNumber[3] + ")";
                        }
                        else
                        {
                            Instrument4TabPage.Text = "-";
                        }

                        //Scan選單1
                        LogFileName1GroupBox.Font = Global.myFontCHS_9_75;
                        // Log file-name controls for each instrument get the CHS font.
                        LogFileName2GroupBox.Font = Global.myFontCHS_9_75;
                        LogFileName3GroupBox.Font = Global.myFontCHS_9_75;
                        LogFileName4GroupBox.Font = Global.myFontCHS_9_75;
                        LogCountName1RadioButton.Font = Global.myFontCHS_9_75;
                        LogCountName2RadioButton.Font = Global.myFontCHS_9_75;
                        LogCountName3RadioButton.Font = Global.myFontCHS_9_75;
                        LogCountName4RadioButton.Font = Global.myFontCHS_9_75;
                        LogTimeName1RadioButton.Font = Global.myFontCHS_9_75;
                        LogTimeName2RadioButton.Font = Global.myFontCHS_9_75;
                        LogTimeName3RadioButton.Font = Global.myFontCHS_9_75;
                        LogTimeName4RadioButton.Font = Global.myFontCHS_9_75;
                        LogManualName1RadioButton.Font = Global.myFontCHS_9_75;
                        LogManualName2RadioButton.Font = Global.myFontCHS_9_75;
                        LogManualName3RadioButton.Font = Global.myFontCHS_9_75;
                        LogManualName4RadioButton.Font = Global.myFontCHS_9_75;
                        LogOfRows1Label.Font = Global.myFontCHS_9_75;
                        LogOfRows2Label.Font = Global.myFontCHS_9_75;
                        LogOfRows3Label.Font = Global.myFontCHS_9_75;
                        LogOfRows4Label.Font = Global.myFontCHS_9_75;
                        Directory1Button.Font = Global.myFontCHS_9_75;
                        Directory2Button.Font = Global.myFontCHS_9_75;
                        Directory3Button.Font = Global.myFontCHS_9_75;
                        Directory4Button.Font = Global.myFontCHS_9_75;

                        // Graph buffer controls.
                        GraphDisplayMode1GroupBox.Font = Global.myFontCHS_9_75;
                        GraphDisplayMode2GroupBox.Font = Global.myFontCHS_9_75;
                        GraphDisplayMode3GroupBox.Font = Global.myFontCHS_9_75;
                        GraphDisplayMode4GroupBox.Font = Global.myFontCHS_9_75;
                        GraphRecentRadio1Button.Font = Global.myFontCHS_9_75;
                        GraphRecentRadio2Button.Font = Global.myFontCHS_9_75;
                        GraphRecentRadio3Button.Font = Global.myFontCHS_9_75;
                        GraphRecentRadio4Button.Font = Global.myFontCHS_9_75;
                        BufferSize1Label.Font = Global.myFontCHS_9_75;
                        BufferSize2Label.Font = Global.myFontCHS_9_75;
                        BufferSize3Label.Font = Global.myFontCHS_9_75;
                        BufferSize4Label.Font = Global.myFontCHS_9_75;

                        // Start-mode group and radio fonts; the radio captions set below are
                        // copied into the start descriptions after the switch.
                        ScanStart1GroupBox.Font = Global.myFontCHS_9_75;
                        ScanStart2GroupBox.Font = Global.myFontCHS_9_75;
                        ScanStart3GroupBox.Font = Global.myFontCHS_9_75;
                        ScanStart4GroupBox.Font = Global.myFontCHS_9_75;
                        ScanStartAtIMM1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtIMM2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtIMM3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtIMM4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtAlarm1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtAlarm2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtAlarm3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtAlarm4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtTime1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtTime2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtTime3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtTime4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtExtTrigger1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtExtTrigger2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtExtTrigger3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanStartAtExtTrigger4RadioButton.Font = Global.myFontCHS_9_75;

                        Interval1GroupBox.Font = Global.myFontCHS_9_75;
                        Interval2GroupBox.Font = Global.myFontCHS_9_75;
                        Interval3GroupBox.Font = Global.myFontCHS_9_75;
                        Interval4GroupBox.Font = Global.myFontCHS_9_75;

                        // End-mode group and radio fonts, followed by the data display groups.
                        ScanEnd1GroupBox.Font = Global.myFontCHS_9_75;
                        ScanEnd2GroupBox.Font = Global.myFontCHS_9_75;
                        ScanEnd3GroupBox.Font = Global.myFontCHS_9_75;
                        ScanEnd4GroupBox.Font = Global.myFontCHS_9_75;
                        ScanEndAtManual1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtManual2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtManual3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtManual4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtInterval1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtInterval2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtInterval3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtInterval4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtTime1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtTime2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtTime3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndAtTime4RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndDuration1RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndDuration2RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndDuration3RadioButton.Font = Global.myFontCHS_9_75;
                        ScanEndDuration4RadioButton.Font = Global.myFontCHS_9_75;
                        DataDisplayMode1GroupBox.Font = Global.myFontCHS_9_75;
                        DataDisplayMode2GroupBox.Font = Global.myFontCHS_9_75;
                        DataDisplayMode3GroupBox.Font = Global.myFontCHS_9_75;
                        DataDisplayMode4GroupBox.Font = Global.myFontCHS_9_75;
                        DataDisplayMode1RadioButton1.Font = Global.myFontCHS_9_75;
                        DataDisplayMode1RadioButton2.Font = Global.myFontCHS_9_75;
                        DataDisplayMode1RadioButton3.Font = Global.myFontCHS_9_75;
                        DataDisplayMode1RadioButton4.Font = Global.myFontCHS_9_75;
                        DataDisplayMode2RadioButton1.Font = Global.myFontCHS_9_75;
                        DataDisplayMode2RadioButton2.Font = Global.myFontCHS_9_75;
                        DataDisplayMode2RadioButton3.Font = Global.myFontCHS_9_75;
                        DataDisplayMode2RadioButton4.Font = Global.myFontCHS_9_75;

                        // Auto-gain controls.
                        AutoGain1GroupBox.Font = Global.myFontCHS_9_75;
                        AutoGain2GroupBox.Font = Global.myFontCHS_9_75;
                        AutoGain3GroupBox.Font = Global.myFontCHS_9_75;
                        AutoGain4GroupBox.Font = Global.myFontCHS_9_75;
                        AutoGainUseSpeed1Label.Font = Global.myFontCHS_9_75;
                        AutoGainUseSpeed2Label.Font = Global.myFontCHS_9_75;
                        AutoGainUseSpeed3Label.Font = Global.myFontCHS_9_75;
                        AutoGainUseSpeed4Label.Font = Global.myFontCHS_9_75;

                        // Naming-mode and row-limit captions.
                        LogFileName1GroupBox.Text = "档案纪录名称";
                        LogFileName2GroupBox.Text = "档案纪录名称";
                        LogFileName3GroupBox.Text = "档案纪录名称";
                        LogFileName4GroupBox.Text = "档案纪录名称";
                        LogCountName1RadioButton.Text = "计数";
                        LogCountName2RadioButton.Text = "计数";
                        LogCountName3RadioButton.Text = "计数";
                        LogCountName4RadioButton.Text = "计数";
                        LogTimeName1RadioButton.Text = "日期时间";
                        LogTimeName2RadioButton.Text = "日期时间";
                        LogTimeName3RadioButton.Text = "日期时间";
                        LogTimeName4RadioButton.Text = "日期时间";
                        LogManualName1RadioButton.Text = "自定义";
                        LogManualName2RadioButton.Text = "自定义";
                        LogManualName3RadioButton.Text = "自定义";
                        LogManualName4RadioButton.Text = "自定义";
                        LogOfRows1Label.Text = "纪录最大行数";
                        LogOfRows2Label.Text = "纪录最大行数";
                        LogOfRows3Label.Text = "纪录最大行数";
                        LogOfRows4Label.Text = "纪录最大行数";
                        Directory1Button.Text = "目录";
                        Directory2Button.Text = "目录";
                        Directory3Button.Text = "目录";
                        Directory4Button.Text = "目录";

                        GraphDisplayMode1GroupBox.Text = "图形显示缓冲";
                        GraphDisplayMode2GroupBox.Text = "图形显示缓冲";
                        GraphDisplayMode3GroupBox.Text = "图形显示缓冲";
                        GraphDisplayMode4GroupBox.Text = "图形显示缓冲";
                        GraphRecentRadio1Button.Text = "最后的缓冲";
                        GraphRecentRadio2Button.Text = "最后的缓冲";
                        GraphRecentRadio3Button.Text = "最后的缓冲";
                        GraphRecentRadio4Button.Text = "最后的缓冲";
                        BufferSize1Label.Text = "大小";
                        BufferSize2Label.Text = "大小";
                        BufferSize3Label.Text = "大小";
                        BufferSize4Label.Text = "大小";

                        // Start captions that the post-switch code copies into the status label
                        // and Global strings.
                        ScanStart1GroupBox.Text = "扫描开始";
                        ScanStart2GroupBox.Text = "扫描开始";
                        ScanStart3GroupBox.Text = "扫描开始";
                        ScanStart4GroupBox.Text = "扫描开始";
                        ScanStartAtIMM1RadioButton.Text = "立即";
                        ScanStartAtIMM2RadioButton.Text = "立即";
                        ScanStartAtIMM3RadioButton.Text = "立即";
                        ScanStartAtIMM4RadioButton.Text = "立即";
                        ScanStartAtAlarm1RadioButton.Text = "警报时";
                        ScanStartAtAlarm2RadioButton.Text = "警报时";
                        ScanStartAtAlarm3RadioButton.Text = "警报时";
                        ScanStartAtAlarm4RadioButton.Text = "警报时";
                        ScanStartAtTime1RadioButton.Text = "定时";
                        ScanStartAtTime2RadioButton.Text = "定时";
                        ScanStartAtTime3RadioButton.Text = "定时";
                        ScanStartAtTime4RadioButton.Text = "定时";
                        ScanStartAtExtTrigger1RadioButton.Text = "接收外部触发时";
                        ScanStartAtExtTrigger2RadioButton.Text = "接收外部触发时";
                        ScanStartAtExtTrigger3RadioButton.Text = "接收外部触发时";
                        ScanStartAtExtTrigger4RadioButton.Text = "接收外部触发时";

                        Interval1GroupBox.Text = "间隔";
                        Interval2GroupBox.Text = "间隔";
                        Interval3GroupBox.Text = "间隔";
                        Interval4GroupBox.Text = "间隔";

                        // End captions used for the end descriptions after the switch.
                        ScanEnd1GroupBox.Text = "扫描结束";
                        ScanEnd2GroupBox.Text = "扫描结束";
                        ScanEnd3GroupBox.Text = "扫描结束";
                        ScanEnd4GroupBox.Text = "扫描结束";
                        ScanEndAtManual1RadioButton.Text = "手动按停止按钮";
                        ScanEndAtManual2RadioButton.Text = "手动按停止按钮";
                        ScanEndAtManual3RadioButton.Text = "手动按停止按钮";
                        ScanEndAtManual4RadioButton.Text = "手动按停止按钮";
                        ScanEndAtInterval1RadioButton.Text = "扫描设定次数后";
                        ScanEndAtInterval2RadioButton.Text = "扫描设定次数后";
                        ScanEndAtInterval3RadioButton.Text = "扫描设定次数后";
                        ScanEndAtInterval4RadioButton.Text = "扫描设定次数后";
                        ScanEndAtTime1RadioButton.Text = "定时";
                        ScanEndAtTime2RadioButton.Text = "定时";
                        ScanEndAtTime3RadioButton.Text = "定时";
                        ScanEndAtTime4RadioButton.Text = "定时";
                        ScanEndDuration1RadioButton.Text = "经过时间";
                        ScanEndDuration2RadioButton.Text = "经过时间";
                        ScanEndDuration3RadioButton.Text = "经过时间";
                        ScanEndDuration4RadioButton.Text = "经过时间";

                        // Data display mode captions.
                        DataDisplayMode1GroupBox.Text = "数据显示模式";
                        DataDisplayMode2GroupBox.Text = "数据显示模式";
                        DataDisplayMode3GroupBox.Text = "数据显示模式";
                        DataDisplayMode4GroupBox.Text = "数据显示模式";
                        DataDisplayMode1RadioButton1.Text = "科学符号";
                        DataDisplayMode1RadioButton2.Text = "科学符号";
                        DataDisplayMode1RadioButton3.Text = "科学符号";
                        DataDisplayMode1RadioButton4.Text = "科学符号";
                        DataDisplayMode2RadioButton1.Text = "浮点数";
                        DataDisplayMode2RadioButton2.Text = "浮点数";
                        DataDisplayMode2RadioButton3.Text = "浮点数";
                        DataDisplayMode2RadioButton4.Text = "浮点数";

                        // Auto-gain captions.
                        AutoGain1GroupBox.Text = "自动增益 (循环与循环之间)";
                        AutoGain2GroupBox.Text = "自动增益 (循环与循环之间)";
                        AutoGain3GroupBox.Text = "自动增益 (循环与循环之间)";
                        AutoGain4GroupBox.Text = "自动增益 (循环与循环之间)";
                        AutoGainUseSpeed1Label.Text = "使用速度";
                        AutoGainUseSpeed2Label.Text = "使用速度";
                        AutoGainUseSpeed3Label.Text = "使用速度";
                        AutoGainUseSpeed4Label.Text = "使用速度";

                        //狀態列
                        ScanStatustoolStripLabel.Font = Global.myFontCHS_11_25;
                        // As in case 1, sweep count and interval stay in Arial Narrow while the
                        // other three status labels take the CHS font.
                        ScanSweepCounttoolStripLabel.Font = Global.myFontArialN_11_25;
                        ScanStartMethodtoolStripLabel.Font = Global.myFontCHS_11_25;
                        ScanEndMethodtoolStripLabel.Font = Global.myFontCHS_11_25;
                        ScanIntervaltoolStripLabel.Font = Global.myFontArialN_11_25;

                        //趨勢圖
                        TrendChart1TabPage.Font = Global.myFontCHS_9_75;
                        // Trend chart and histogram page fonts.
                        TrendChart2TabPage.Font = Global.myFontCHS_9_75;
                        TrendChart3TabPage.Font = Global.myFontCHS_9_75;
                        TrendChart4TabPage.Font = Global.myFontCHS_9_75;
                        Histogram1TabPage.Font = Global.myFontCHS_9_75;
                        Histogram2TabPage.Font = Global.myFontCHS_9_75;
                        Histogram3TabPage.Font = Global.myFontCHS_9_75;
                        Histogram4TabPage.Font = Global.myFontCHS_9_75;
                        TrendChartOption1GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartOption2GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartOption3GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartOption4GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartCapture1GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartCapture2GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartCapture3GroupBox.Font = Global.myFontCHS_9_75;
                        TrendChartCapture4GroupBox.Font = Global.myFontCHS_9_75;
                        Channels1Button.Font = Global.myFontCHS_9_75;
                        Channels2Button.Font = Global.myFontCHS_9_75;
                        Channels3Button.Font = Global.myFontCHS_9_75;
                        Channels4Button.Font = Global.myFontCHS_9_75;
                        TrendChartCapture1Button.Font = Global.myFontCHS_9_75;
                        TrendChartCapture2Button.Font = Global.myFontCHS_9_75;
                        TrendChartCapture3Button.Font = Global.myFontCHS_9_75;
                        TrendChartCapture4Button.Font = Global.myFontCHS_9_75;
                        GraphXScale1GroupBox.Font = Global.myFontCHS_9_75;
                        GraphXScale2GroupBox.Font = Global.myFontCHS_9_75;
                        GraphXScale3GroupBox.Font = Global.myFontCHS_9_75;
                        GraphXScale4GroupBox.Font = Global.myFontCHS_9_75;
                        GraphPriXScaleAuto1CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriXScaleAuto2CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriXScaleAuto3CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriXScaleAuto4CheckBox.Font = Global.myFontCHS_9_75;
                        GraphXScaleLow1Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleLow2Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleLow3Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleLow4Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleHigh1Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleHigh2Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleHigh3Label.Font = Global.myFontCHS_9_75;
                        GraphXScaleHigh4Label.Font = Global.myFontCHS_9_75;
                        GraphYScale1GroupBox.Font = Global.myFontCHS_9_75;
                        GraphYScale2GroupBox.Font = Global.myFontCHS_9_75;
                        GraphYScale3GroupBox.Font = Global.myFontCHS_9_75;
                        GraphYScale4GroupBox.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleAuto1CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleAuto2CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleAuto3CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleAuto4CheckBox.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleLow1Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleLow2Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleLow3Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleLow4Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleHigh1Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleHigh2Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleHigh3Label.Font = Global.myFontCHS_9_75;
                        GraphPriYScaleHigh4Label.Font = Global.myFontCHS_9_75;
                        PriCursorValue1Label.Font = Global.myFontCHS_9_75;
                        PriCursorValue2Label.Font = Global.myFontCHS_9_75;
                        PriCursorValue3Label.Font = Global.myFontCHS_9_75;
                        PriCursorValue4Label.Font = Global.myFontCHS_9_75;
                        SecCursorValue1Label.Font = Global.myFontCHS_9_75;
                        SecCursorValue2Label.Font = Global.myFontCHS_9_75;
                        SecCursorValue3Label.Font = Global.myFontCHS_9_75;
                        SecCursorValue4Label.Font = Global.myFontCHS_9_75;

                        // Trend chart captions per instrument.
                        TrendChart1TabPage.Text = "趋势图";
                        TrendChart2TabPage.Text = "趋势图";
                        TrendChart3TabPage.Text = "趋势图";
                        TrendChart4TabPage.Text = "趋势图";
                        Histogram1TabPage.Text = "直方图";
                        Histogram2TabPage.Text = "直方图";
                        Histogram3TabPage.Text = "直方图";
                        Histogram4TabPage.Text = "直方图";
                        TrendChartOption1GroupBox.Text = "选项";
                        TrendChartOption2GroupBox.Text = "选项";
                        TrendChartOption3GroupBox.Text = "选项";
                        TrendChartOption4GroupBox.Text = "选项";
                        TrendChartCapture1GroupBox.Text = "波形";
                        TrendChartCapture2GroupBox.Text = "波形";
                        TrendChartCapture3GroupBox.Text = "波形";
                        TrendChartCapture4GroupBox.Text = "波形";
                        Channels1Button.Text = "通道";
                        Channels2Button.Text = "通道";
                        Channels3Button.Text = "通道";
                        Channels4Button.Text = "通道";
                        TrendChartCapture1Button.Text = "储存";
                        TrendChartCapture2Button.Text = "储存";
                        TrendChartCapture3Button.Text = "储存";
                        TrendChartCapture4Button.Text = "储存";
                        GraphXScale1GroupBox.Text = "X轴刻度";
                        GraphXScale2GroupBox.Text = "X轴刻度";
                        GraphXScale3GroupBox.Text = "X轴刻度";
                        GraphXScale4GroupBox.Text = "X轴刻度";
                        GraphPriXScaleAuto1CheckBox.Text = "自动";
                        GraphPriXScaleAuto2CheckBox.Text = "自动";
                        GraphPriXScaleAuto3CheckBox.Text = "自动";
                        GraphPriXScaleAuto4CheckBox.Text = "自动";
                        GraphXScaleLow1Label.Text = "低";
                        GraphXScaleLow2Label.Text = "低";
                        GraphXScaleLow3Label.Text = "低";
                        GraphXScaleLow4Label.Text = "低";
                        GraphXScaleHigh1Label.Text = "高";
                        GraphXScaleHigh2Label.Text = "高";
                        GraphXScaleHigh3Label.Text = "高";
                        GraphXScaleHigh4Label.Text = "高";
                        GraphYScale1GroupBox.Text = "Y轴刻度";
                        GraphYScale2GroupBox.Text = "Y轴刻度";
                        GraphYScale3GroupBox.Text = "Y轴刻度";
                        GraphYScale4GroupBox.Text = "Y轴刻度";
                        GraphPriYScaleAuto1CheckBox.Text = "自动";
                        GraphPriYScaleAuto2CheckBox.Text = "自动";
                        GraphPriYScaleAuto3CheckBox.Text = "自动";
                        GraphPriYScaleAuto4CheckBox.Text = "自动";
                        GraphPriYScaleLow1Label.Text = "低";
                        GraphPriYScaleLow2Label.Text = "低";
                        GraphPriYScaleLow3Label.Text = "低";
                        GraphPriYScaleLow4Label.Text = "低";
                        GraphPriYScaleHigh1Label.Text = "高";
                        GraphPriYScaleHigh2Label.Text = "高";
                        GraphPriYScaleHigh3Label.Text = "高";
                        GraphPriYScaleHigh4Label.Text = "高";
                        // Cursor captions.
                        PriCursorValue1Label.Text = "数值1";
                        PriCursorValue2Label.Text = "数值1";
                        PriCursorValue3Label.Text = "数值1";
                        PriCursorValue4Label.Text = "数值1";
                        SecCursorValue1Label.Text = "数值2";
                        SecCursorValue2Label.Text = "数值2";
                        SecCursorValue3Label.Text = "数值2";
                        SecCursorValue4Label.Text = "数值2";

                        //直方圖
                        Histogram1GroupBox.Font = Global.myFontCHS_9_75;
                        // Histogram option fonts.
                        Histogram2GroupBox.Font = Global.myFontCHS_9_75;
                        Histogram3GroupBox.Font = Global.myFontCHS_9_75;
                        Histogram4GroupBox.Font = Global.myFontCHS_9_75;
                        HistogramEnable1CheckBox.Font = Global.myFontCHS_9_75;
                        HistogramEnable2CheckBox.Font = Global.myFontCHS_9_75;
                        HistogramEnable3CheckBox.Font = Global.myFontCHS_9_75;
                        HistogramEnable4CheckBox.Font = Global.myFontCHS_9_75;
                        HistogramChannel1Label.Font = Global.myFontCHS_9_75;
                        HistogramChannel2Label.Font = Global.myFontCHS_9_75;
                        HistogramChannel3Label.Font = Global.myFontCHS_9_75;
                        HistogramChannel4Label.Font = Global.myFontCHS_9_75;
                        HistogramBins1GroupBox.Font = Global.myFontCHS_9_75;
                        HistogramBins2GroupBox.Font = Global.myFontCHS_9_75;
                        HistogramBins3GroupBox.Font = Global.myFontCHS_9_75;
                        HistogramBins4GroupBox.Font = Global.myFontCHS_9_75;
                        HistogramBins1Label.Font = Global.myFontCHS_9_75;
                        HistogramBins2Label.Font = Global.myFontCHS_9_75;
                        HistogramBins3Label.Font = Global.myFontCHS_9_75;
                        HistogramBins4Label.Font = Global.myFontCHS_9_75;                    
                        HisTotalCount1Label.Font = Global.myFontCHS_9_75;
                        HisTotalCount2Label.Font = Global.myFontCHS_9_75;
                        HisTotalCount3Label.Font = Global.myFontCHS_9_75;
                        HisTotalCount4Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorClass1Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorClass2Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorClass3Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorClass4Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorValue1Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorValue2Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorValue3Label.Font = Global.myFontCHS_9_75;
                        HisPriCursorValue4Label.Font = Global.myFontCHS_9_75;

                        // Histogram captions; the "Bins" caption stays in English here too.
                        Histogram1GroupBox.Text = "选项";
                        Histogram2GroupBox.Text = "选项";
                        Histogram3GroupBox.Text = "选项";
                        Histogram4GroupBox.Text = "选项";
                        HistogramEnable1CheckBox.Text = "启动";
                        HistogramEnable2CheckBox.Text = "启动";
                        HistogramEnable3CheckBox.Text = "启动";
                        HistogramEnable4CheckBox.Text = "启动";
                        HistogramChannel1Label.Text = "通道";
                        HistogramChannel2Label.Text = "通道";
                        HistogramChannel3Label.Text = "通道";
                        HistogramChannel4Label.Text = "通道";
                        HistogramBins1GroupBox.Text = "Bins";
                        HistogramBins2GroupBox.Text = "Bins";
                        HistogramBins3GroupBox.Text = "Bins";
                        HistogramBins4GroupBox.Text = "Bins";
                        // Range text only, with no limit applied to the inputs here.
                        HistogramBins1Label.Text = "(范围:10~1000)";
                        HistogramBins2Label.Text = "(范围:10~1000)";
                        HistogramBins3Label.Text = "(范围:10~1000)";
                        HistogramBins4Label.Text = "(范围:10~1000)";
                        HisTotalCount1Label.Text = "总计 =>";
                        HisTotalCount2Label.Text = "总计 =>";
                        HisTotalCount3Label.Text = "总计 =>";
                        HisTotalCount4Label.Text = "总计 =>";
                        HisPriCursorClass1Label.Text = "组别 =>";
                        HisPriCursorClass2Label.Text = "组别 =>";
                        HisPriCursorClass3Label.Text = "组别 =>";
                        HisPriCursorClass4Label.Text = "组别 =>";
                        HisPriCursorValue1Label.Text = "数量 =>";
                        HisPriCursorValue2Label.Text = "数量 =>";
                        HisPriCursorValue3Label.Text = "数量 =>";
                        HisPriCursorValue4Label.Text = "数量 =>";

                        //Load1
                        OpenFileGroupBox1.Font = Global.myFontCHS_9_75;
                        // Load1 fonts.
                        OpenFileGroupBox2.Font = Global.myFontCHS_9_75;
                        OpenFileGroupBox3.Font = Global.myFontCHS_9_75;
                        OpenFileGroupBox4.Font = Global.myFontCHS_9_75;
                        LogOpenFileButton1.Font = Global.myFontCHS_9_75;
                        LogOpenFileButton2.Font = Global.myFontCHS_9_75;
                        LogOpenFileButton3.Font = Global.myFontCHS_9_75;
                        LogOpenFileButton4.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFileButton1.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFileButton2.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFileButton3.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFileButton4.Font = Global.myFontCHS_9_75;                      
                        LogTotalCHLabel1.Font = Global.myFontCHS_9_75;
                        LogTotalCHLabel2.Font = Global.myFontCHS_9_75;
                        LogTotalCHLabel3.Font = Global.myFontCHS_9_75;
                        LogTotalCHLabel4.Font = Global.myFontCHS_9_75;                      
                        LogTotalLabel1.Font = Global.myFontCHS_9_75;
                        LogTotalLabel2.Font = Global.myFontCHS_9_75;
                        LogTotalLabel3.Font = Global.myFontCHS_9_75;
                        LogTotalLabel4.Font = Global.myFontCHS_9_75;
                        LogViewPageToolStripLabel1.Font = Global.myFontCHS_9_75;
                        LogViewPageToolStripLabel2.Font = Global.myFontCHS_9_75;
                        LogViewPageToolStripLabel3.Font = Global.myFontCHS_9_75;
                        LogViewPageToolStripLabel4.Font = Global.myFontCHS_9_75;
                        FileNamelabel1.Font = Global.myFontCHS_9_75;
                        FileNamelabel2.Font = Global.myFontCHS_9_75;
                        FileNamelabel3.Font = Global.myFontCHS_9_75;
                        FileNamelabel4.Font = Global.myFontCHS_9_75;

                        // Load1 captions.
                        OpenFileGroupBox1.Text = "加载纪录档案";
                        OpenFileGroupBox2.Text = "加载纪录档案";
                        OpenFileGroupBox3.Text = "加载纪录档案";
                        OpenFileGroupBox4.Text = "加载纪录档案";
                        LogOpenFileButton1.Text = "打开";
                        LogOpenFileButton2.Text = "打开";
                        LogOpenFileButton3.Text = "打开";
                        LogOpenFileButton4.Text = "打开";
                        LogOpenCurrentFileButton1.Text = "载入目前";
                        LogOpenCurrentFileButton2.Text = "载入目前";
                        LogOpenCurrentFileButton3.Text = "载入目前";
                        LogOpenCurrentFileButton4.Text = "载入目前";
                        LogTotalCHLabel1.Text = "通道数:";
                        LogTotalCHLabel2.Text = "通道数:";
                        LogTotalCHLabel3.Text = "通道数:";
                        LogTotalCHLabel4.Text = "通道数:";
                        LogTotalLabel1.Text = "总数:";
                        LogTotalLabel2.Text = "总数:";
                        LogTotalLabel3.Text = "总数:";
                        LogTotalLabel4.Text = "总数:";
                        LogViewPageToolStripLabel1.Text = "页";
                        LogViewPageToolStripLabel2.Text = "页";
                        LogViewPageToolStripLabel3.Text = "页";
                        LogViewPageToolStripLabel4.Text = "页";
                        FileNamelabel1.Text = "档案:";
                        FileNamelabel2.Text = "档案:";
                        FileNamelabel3.Text = "档案:";
                        FileNamelabel4.Text = "档案:";

                        //Load2
                        OpenFile1GroupBox1.Font = Global.myFontCHS_9_75;
                        // Load2 fonts.
                        OpenFile1GroupBox2.Font = Global.myFontCHS_9_75;
                        OpenFile1GroupBox3.Font = Global.myFontCHS_9_75;
                        OpenFile1GroupBox4.Font = Global.myFontCHS_9_75;
                        LogOpenFile1Button1.Font = Global.myFontCHS_9_75;
                        LogOpenFile1Button2.Font = Global.myFontCHS_9_75;
                        LogOpenFile1Button3.Font = Global.myFontCHS_9_75;
                        LogOpenFile1Button4.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFile1Button1.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFile1Button2.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFile1Button3.Font = Global.myFontCHS_9_75;
                        LogOpenCurrentFile1Button4.Font = Global.myFontCHS_9_75;
                        LogTotalCH1Label1.Font = Global.myFontCHS_9_75;
                        LogTotalCH1Label2.Font = Global.myFontCHS_9_75;
                        LogTotalCH1Label3.Font = Global.myFontCHS_9_75;
                        LogTotalCH1Label4.Font = Global.myFontCHS_9_75;
                        LogTotal1Label1.Font = Global.myFontCHS_9_75;
                        LogTotal1Label2.Font = Global.myFontCHS_9_75;
                        LogTotal1Label3.Font = Global.myFontCHS_9_75;
                        LogTotal1Label4.Font = Global.myFontCHS_9_75;
                        LogViewPage1ToolStripLabel1.Font = Global.myFontCHS_9_75;
                        LogViewPage1ToolStripLabel2.Font = Global.myFontCHS_9_75;
                        LogViewPage1ToolStripLabel3.Font = Global.myFontCHS_9_75;
                        LogViewPage1ToolStripLabel4.Font = Global.myFontCHS_9_75;
                        FileName1label1.Font = Global.myFontCHS_9_75;
                        FileName1label2.Font = Global.myFontCHS_9_75;
                        FileName1label3.Font = Global.myFontCHS_9_75;
                        FileName1label4.Font = Global.myFontCHS_9_75;

                        // Load2 captions, matching Load1.
                        OpenFile1GroupBox1.Text = "加载纪录档案";
                        OpenFile1GroupBox2.Text = "加载纪录档案";
                        OpenFile1GroupBox3.Text = "加载纪录档案";
                        OpenFile1GroupBox4.Text = "加载纪录档案";
                        LogOpenFile1Button1.Text = "打开";
                        LogOpenFile1Button2.Text = "打开";
                        LogOpenFile1Button3.Text = "打开";
                        LogOpenFile1Button4.Text = "打开";
                        LogOpenCurrentFile1Button1.Text = "载入目前";
                        LogOpenCurrentFile1Button2.Text = "载入目前";
                        LogOpenCurrentFile1Button3.Text = "载入目前";
                        LogOpenCurrentFile1Button4.Text = "载入目前";
                        LogTotalCH1Label1.Text = "通道数:";
                        LogTotalCH1Label2.Text = "通道数:";
                        LogTotalCH1Label3.Text = "通道数:";
                        LogTotalCH1Label4.Text = "通道数:";
                        LogTotal1Label1.Text = "总数:";
                        LogTotal1Label2.Text = "总数:";
                        LogTotal1Label3.Text = "总数:";
                        LogTotal1Label4.Text = "总数:";
                        LogViewPage1ToolStripLabel1.Text = "页";
                        LogViewPage1ToolStripLabel2.Text = "页";
                        LogViewPage1ToolStripLabel3.Text = "页";
                        LogViewPage1ToolStripLabel4.Text = "页";
                        FileName1label1.Text = "档案:";
                        FileName1label2.Text = "档案:";
                        FileName1label3.Text = "档案:";
                        FileName1label4.Text = "档案:";
                        // After this break, the post-switch code builds the descriptions from the
                        // Simplified captions.
                        break;

                    // English branch, reached for leng 0 and for any value other than 1 or 2.
                    // Menus and panels use Arial 9.75 and the toolbar uses Arial Narrow 11.25.
                    // Connection status follows the same three-way rule as the Chinese branches.
                    case 0:
                    default:
                        //連線狀態
                        if (Global.ConnectFlag[0])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[0] = "Demo";
                            }
                            else
                            {
                                // With InterfaceTypeString[0] equal to some text S, the status
                                // becomes "Connect" immediately followed by S.
                                Global.ConnectStatus[0] = "Connect" + Global.InterfaceTypeString[0];
                            }
                        }
                        else
                        {
                            // Disconnected instruments read "DisConnect" whatever DemoTest is.
                            Global.ConnectStatus[0] = "DisConnect";
                        }
                        if (Global.ConnectFlag[1])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[1] = "Demo";
                            }
                            else
                            {
                                Global.ConnectStatus[1] = "Connect" + Global.InterfaceTypeString[1];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[1] = "DisConnect";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[2] = "Demo";
                            }
                            else
                            {
                                Global.ConnectStatus[2] = "Connect" + Global.InterfaceTypeString[2];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[2] = "DisConnect";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            if (Global.DemoTest)
                            {
                                Global.ConnectStatus[3] = "Demo";
                            }
                            else
                            {
                                Global.ConnectStatus[3] = "Connect" + Global.InterfaceTypeString[3];
                            }
                        }
                        else
                        {
                            Global.ConnectStatus[3] = "DisConnect";
                        }
                        // The status caption only; per-instrument state is stored separately in
                        // Global.ConnectStatus.
                        toolStripStatusLabel1.Text = "Status :";

                        //選單語言
                        CopyToolStripMenuItem.Font = Global.myFontArial_9_75;
                        PasteToolStripMenuItem.Font = Global.myFontArial_9_75;
                        // Copy caption for the selected instrument tab. An index outside 0 to 3
                        // leaves both captions unchanged.
                        switch (InstrumentTabControl.SelectedIndex)
                        {
                            case 0:
                                if (Global.CopyListTotalCount[0] > 0)
                                {
                                    // Example: tab 0 selected with CopyListTotalCount[0] = 12
                                    // gives "Copy (12)"; with 0 it gives "Copy".
                                    CopyToolStripMenuItem.Text = "Copy (" + Global.CopyListTotalCount[0].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "Copy";
                                }
                                PasteToolStripMenuItem.Text = "Paste";
                                break;
                            case 1:
                                if (Global.CopyListTotalCount[1] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "Copy (" + Global.CopyListTotalCount[1].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "Copy";
                                }
                                PasteToolStripMenuItem.Text = "Paste";
                                break;
                            case 2:
                                if (Global.CopyListTotalCount[2] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "Copy (" + Global.CopyListTotalCount[2].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "Copy";
                                }
                                PasteToolStripMenuItem.Text = "Paste";
                                break;
                            case 3:
                                if (Global.CopyListTotalCount[3] > 0)
                                {
                                    CopyToolStripMenuItem.Text = "Copy (" + Global.CopyListTotalCount[3].ToString(new CultureInfo("en-US")) + ")";
                                }
                                else
                                {
                                    CopyToolStripMenuItem.Text = "Copy";
                                }
                                PasteToolStripMenuItem.Text = "Paste";
                                break;
                        }

                        // Menu fonts switch to Arial 9.75, replacing any CJK font set by an
                        // earlier call.
                        SystemToolStripMenuItem.Font = Global.myFontArial_9_75;
                        connectToolStripMenuItem.Font = Global.myFontArial_9_75;
                        saveToExeclToolStripMenuItem.Font = Global.myFontArial_9_75;
                        languareToolStripMenuItem.Font = Global.myFontArial_9_75;
                        exitToolStripMenuItem.Font = Global.myFontArial_9_75;
                        englishToolStripMenuItem.Font = Global.myFontArial_9_75;
                        chineseCHTToolStripMenuItem.Font = Global.myFontArial_9_75;
                        chineseCHSToolStripMenuItem.Font = Global.myFontArial_9_75;
                        parameterToolStripMenuItem.Font = Global.myFontArial_9_75;
                        saveToolStripMenuItem.Font = Global.myFontArial_9_75;
                        loadToolStripMenuItem.Font = Global.myFontArial_9_75;
                        OperateWindowsToolStripMenuItem.Font = Global.myFontArial_9_75;
                        AddAlarmToolStripMenuItem.Font = Global.myFontArial_9_75;
                        trendChartInfoWindowsToolStripMenuItem.Font = Global.myFontArial_9_75;
                        abortToolStripMenuItem1.Font = Global.myFontArial_9_75;
                        MonitortoolStripTextBox.Font = Global.myFontArial_9_75;

                        SystemToolStripMenuItem.Text = "System(S)";
                        connectToolStripMenuItem.Text = "Connect";
                        saveToExeclToolStripMenuItem.Text = "Export";
                        languareToolStripMenuItem.Text = "Languare";
                        exitToolStripMenuItem.Text = "Exit";
                        // Only the English item is checked after this branch.
                        englishToolStripMenuItem.Checked = true;
                        chineseCHTToolStripMenuItem.Checked = false;
                        chineseCHSToolStripMenuItem.Checked = false;
                        englishToolStripMenuItem.Text = "English";
                        chineseCHTToolStripMenuItem.Text = "Chinese (CHT)";
                        chineseCHSToolStripMenuItem.Text = "Chinese (CHS)";
                        parameterToolStripMenuItem.Text = "Parameter(P)";
                        saveToolStripMenuItem.Text = "Save";
                        loadToolStripMenuItem.Text = "Load";
                        OperateWindowsToolStripMenuItem.Text = "Operate(O)";
                        AddAlarmToolStripMenuItem.Text = "Alarm Window";
                        trendChartInfoWindowsToolStripMenuItem.Text = "TrendChart Info Window";
                        abortToolStripMenuItem1.Text = "About(A)";
                        MonitortoolStripTextBox.Text = "Monitor:";

                        //多重控制
                        toolStripMultiControlButton.Font = Global.myFontArialN_11_25;
                        // Toolbar labels use Arial Narrow 11.25 in English instead of a CJK font.
                        toolStripLabel1.Font = Global.myFontArialN_11_25;
                        toolStripLabel2.Font = Global.myFontArialN_11_25;
                        toolStripLabel3.Font = Global.myFontArialN_11_25;
                        toolStripLabel5.Font = Global.myFontArialN_11_25;
                        toolStripLabel6.Font = Global.myFontArialN_11_25;

                        toolStripMultiControlButton.Text = "MultiControl";
                        toolStripLabel1.Text = "Status :";
                        toolStripLabel2.Text = "Scan Count :";
                        toolStripLabel3.Text = "Scan Start :";
                        toolStripLabel5.Text = "Scan End :";
                        toolStripLabel6.Text = "Interval :";

                        //Scan選單1
                        ScanChannelSetup1TabPage.Font = Global.myFontArial_9_75;
                        // Scan sub-page fonts.
                        ScanChannelSetup2TabPage.Font = Global.myFontArial_9_75;
                        ScanChannelSetup3TabPage.Font = Global.myFontArial_9_75;
                        ScanChannelSetup4TabPage.Font = Global.myFontArial_9_75;
                        ScanInterval1TabPage.Font = Global.myFontArial_9_75;
                        ScanInterval2TabPage.Font = Global.myFontArial_9_75;
                        ScanInterval3TabPage.Font = Global.myFontArial_9_75;
                        ScanInterval4TabPage.Font = Global.myFontArial_9_75;
                        ScanData1TabPage.Font = Global.myFontArial_9_75;
                        ScanData2TabPage.Font = Global.myFontArial_9_75;
                        ScanData3TabPage.Font = Global.myFontArial_9_75;
                        ScanData4TabPage.Font = Global.myFontArial_9_75;
                        ScanDataGraph1TabPage.Font = Global.myFontArial_9_75;
                        ScanDataGraph2TabPage.Font = Global.myFontArial_9_75;
                        ScanDataGraph3TabPage.Font = Global.myFontArial_9_75;
                        ScanDataGraph4TabPage.Font = Global.myFontArial_9_75;

                        // English scan sub-page captions.
                        ScanChannelSetup1TabPage.Text = "Configure Channels";
                        ScanChannelSetup2TabPage.Text = "Configure Channels";
                        ScanChannelSetup3TabPage.Text = "Configure Channels";
                        ScanChannelSetup4TabPage.Text = "Configure Channels";
                        ScanInterval1TabPage.Text = "Configure Parameter";
                        ScanInterval2TabPage.Text = "Configure Parameter";
                        ScanInterval3TabPage.Text = "Configure Parameter";
                        ScanInterval4TabPage.Text = "Configure Parameter";
                        ScanData1TabPage.Text = "Data Display";
                        ScanData2TabPage.Text = "Data Display";
                        ScanData3TabPage.Text = "Data Display";
                        ScanData4TabPage.Text = "Data Display";
                        ScanDataGraph1TabPage.Text = "Graphics Display";
                        ScanDataGraph2TabPage.Text = "Graphics Display";
                        ScanDataGraph3TabPage.Text = "Graphics Display";
                        ScanDataGraph4TabPage.Text = "Graphics Display";

                        //多儀器
                        Instrument1TabPage.Font=Global.myFontArial_9_75;
                        // Instrument tab fonts.
                        Instrument2TabPage.Font=Global.myFontArial_9_75;
                        Instrument3TabPage.Font = Global.myFontArial_9_75;
                        Instrument4TabPage.Font = Global.myFontArial_9_75;                   
                        // A connected instrument 1 shows "Instrument1 (" + serial + ")".
                        // Disconnected, it shows "Instrument1" while tabs 2 to 4 show "-".
                        if (Global.ConnectFlag[0])
                        {
                            Instrument1TabPage.Text = "Instrument1 (" + Global.ProductSerialNumber[0] + ")";
                        }
                        else
                        {
                            Instrument1TabPage.Text = "Instrument1";
                        }
                        if (Global.ConnectFlag[1])
                        {
                            Instrument2TabPage.Text = "Instrument2 (" + Global.ProductSerialNumber[1] + ")";
                        }
                        else
                        {
                            Instrument2TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[2])
                        {
                            Instrument3TabPage.Text = "Instrument3 (" + Global.ProductSerialNumber[2] + ")";
                        }
                        else
                        {
                            Instrument3TabPage.Text = "-";
                        }
                        if (Global.ConnectFlag[3])
                        {
                            Instrument4TabPage.Text = "Instrument4 (" + Global.ProductSerialNumber[3] + ")";
                        }
                        else
                        {
                            Instrument4TabPage.Text = "-";
                        }

                        // The log file-name controls switch to Arial.
                        LogFileName1GroupBox.Font = Global.myFontArial_9_75;
                        LogFileName2GroupBox.Font = Global.myFontArial_9_75;
                        LogFileName3GroupBox.Font = Global.myFontArial_9_75;
                        LogFileName4GroupBox.Font = Global.myFontArial_9_75;
                        LogCountName1RadioButton.Font = Global.myFontArial_9_75;
                        LogCountName2RadioButton.Font = Global.myFontArial_9_75;
                        LogCountName3RadioButton.Font = Global.myFontArial_9_75;
                        LogCountName4RadioButton.Font = Global.myFontArial_9_75;
                        LogTimeName1RadioButton.Font = Global.myFontArial_9_75;
                        LogTimeName2RadioButton.Font = Global.myFontArial_9_75;
                        LogTimeName3RadioButton.Font = Global.myFontArial_9_75;
                        LogTimeName4RadioButton.Font = Global.myFontArial_9_75;
                        LogManualName1RadioButton.Font = Global.myFontArial_9_75;
                        LogManualName2RadioButton.Font = Global.myFontArial_9_75;
                        LogManualName3RadioButton.Font = Global.myFontArial_9_75;
                        LogManualName4RadioButton.Font = Global.myFontArial_9_75;
                        LogOfRows1Label.Font = Global.myFontArial_9_75;
                        LogOfRows2Label.Font = Global.myFontArial_9_75;
                        LogOfRows3Label.Font = Global.myFontArial_9_75;
                        LogOfRows4Label.Font = Global.myFontArial_9_75;
                        Directory1Button.Font = Global.myFontArial_9_75;
                        Directory2Button.Font = Global.myFontArial_9_75;
                        Directory3Button.Font = Global.myFontArial_9_75;
                        Directory4Button.Font = Global.myFontArial_9_75;

                        // Graph buffer controls.
                        GraphDisplayMode1GroupBox.Font = Global.myFontArial_9_75;
                        GraphDisplayMode2GroupBox.Font = Global.myFontArial_9_75;
                        GraphDisplayMode3GroupBox.Font = Global.myFontArial_9_75;
                        GraphDisplayMode4GroupBox.Font = Global.myFontArial_9_75;
                        GraphRecentRadio1Button.Font = Global.myFontArial_9_75;
                        GraphRecentRadio2Button.Font = Global.myFontArial_9_75;
                        GraphRecentRadio3Button.Font = Global.myFontArial_9_75;
                        GraphRecentRadio4Button.Font = Global.myFontArial_9_75;
                        BufferSize1Label.Font = Global.myFontArial_9_75;
                        BufferSize2Label.Font = Global.myFontArial_9_75;
                        BufferSize3Label.Font = Global.myFontArial_9_75;
                        BufferSize4Label.Font = Global.myFontArial_9_75;

                        // Start-mode controls whose English captions are copied after the switch.
                        ScanStart1GroupBox.Font = Global.myFontArial_9_75;
                        ScanStart2GroupBox.Font = Global.myFontArial_9_75;
                        ScanStart3GroupBox.Font = Global.myFontArial_9_75;
                        ScanStart4GroupBox.Font = Global.myFontArial_9_75;
                        ScanStartAtIMM1RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtIMM2RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtIMM3RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtIMM4RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtAlarm1RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtAlarm2RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtAlarm3RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtAlarm4RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtTime1RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtTime2RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtTime3RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtTime4RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtExtTrigger1RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtExtTrigger2RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtExtTrigger3RadioButton.Font = Global.myFontArial_9_75;
                        ScanStartAtExtTrigger4RadioButton.Font = Global.myFontArial_9_75;

                        Interval1GroupBox.Font = Global.myFontArial_9_75;
                        Interval2GroupBox.Font = Global.myFontArial_9_75;
                        Interval3GroupBox.Font = Global.myFontArial_9_75;
                        Interval4GroupBox.Font = Global.myFontArial_9_75;

                        // End-mode controls, then data display groups.
                        ScanEnd1GroupBox.Font = Global.myFontArial_9_75;
                        ScanEnd2GroupBox.Font = Global.myFontArial_9_75;
                        ScanEnd3GroupBox.Font = Global.myFontArial_9_75;
                        ScanEnd4GroupBox.Font = Global.myFontArial_9_75;
                        ScanEndAtManual1RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtManual2RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtManual3RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtManual4RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtInterval1RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtInterval2RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtInterval3RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtInterval4RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtTime1RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtTime2RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtTime3RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndAtTime4RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndDuration1RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndDuration2RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndDuration3RadioButton.Font = Global.myFontArial_9_75;
                        ScanEndDuration4RadioButton.Font = Global.myFontArial_9_75;
                        DataDisplayMode1GroupBox.Font = Global.myFontArial_9_75;
                        DataDisplayMode2GroupBox.Font = Global.myFontArial_9_75;
                        DataDisplayMode3GroupBox.Font = Global.myFontArial_9_75;
                        DataDisplayMode4GroupBox.Font = Global.myFontArial_9_75;
                        DataDisplayMode1RadioButton1.Font = Global.myFontArial_9_75;
                        DataDisplayMode1RadioButton2.Font = Global.myFontArial_9_75;
                        DataDisplayMode1RadioButton3.Font = Global.myFontArial_9_75;
                        DataDisplayMode1RadioButton4.Font = Global.myFontArial_9_75;
                        DataDisplayMode2RadioButton1.Font = Global.myFontArial_9_75;
                        DataDisplayMode2RadioButton2.Font = Global.myFontArial_9_75;
                        DataDisplayMode2RadioButton3.Font = Global.myFontArial_9_75;
                        DataDisplayMode2RadioButton4.Font = Global.myFontArial_9_75;

                        // Auto-gain controls.
                        AutoGain1GroupBox.Font = Global.myFontArial_9_75;
                        AutoGain2GroupBox.Font = Global.myFontArial_9_75;
                        AutoGain3GroupBox.Font = Global.myFontArial_9_75;
                        AutoGain4GroupBox.Font = Global.myFontArial_9_75;
                        AutoGainUseSpeed1Label.Font = Global.myFontArial_9_75;
                        AutoGainUseSpeed2Label.Font = Global.myFontArial_9_75;
                        AutoGainUseSpeed3Label.Font = Global.myFontArial_9_75;
                        AutoGainUseSpeed4Label.Font = Global.myFontArial_9_75;

                        // Naming-mode and row-limit captions.
                        LogFileName1GroupBox.Text = "Log FileName";
                        LogFileName2GroupBox.Text = "Log FileName";
                        LogFileName3GroupBox.Text = "Log FileName";
                        LogFileName4GroupBox.Text = "Log FileName";
                        LogCountName1RadioButton.Text = "Count";
                        LogCountName2RadioButton.Text = "Count";
                        LogCountName3RadioButton.Text = "Count";
                        LogCountName4RadioButton.Text = "Count";
                        LogTimeName1RadioButton.Text = "DateTime";
                        LogTimeName2RadioButton.Text = "DateTime";
                        LogTimeName3RadioButton.Text = "DateTime";
                        LogTimeName4RadioButton.Text = "DateTime";
                        LogManualName1RadioButton.Text = "Manual";
                        LogManualName2RadioButton.Text = "Manual";
                        LogManualName3RadioButton.Text = "Manual";
                        LogManualName4RadioButton.Text = "Manual";
                        LogOfRows1Label.Text = "Log Of Rows";
                        LogOfRows2Label.Text = "Log Of Rows";
                        LogOfRows3Label.Text = "Log Of Rows";
                        LogOfRows4Label.Text = "Log Of Rows";
                        Directory1Button.Text = "Directory";
                        Directory2Button.Text = "Directory";
                        Directory3Button.Text = "Directory";
                        Directory4Button.Text = "Directory";
                   
                        // Graph buffer captions.
                        GraphDisplayMode1GroupBox.Text = "Graph Display Buffer";
                        GraphDisplayMode2GroupBox.Text = "Graph Display Buffer";
                        GraphDisplayMode3GroupBox.Text = "Graph Display Buffer";
                        GraphDisplayMode4GroupBox.Text = "Graph Display Buffer";
                        GraphRecentRadio1Button.Text = "Recent Buffer";
                        GraphRecentRadio2Button.Text = "Recent Buffer";
                        GraphRecentRadio3Button.Text = "Recent Buffer";
                        GraphRecentRadio4Button.Text = "Recent Buffer";
                        BufferSize1Label.Text = "Size";
                        BufferSize2Label.Text = "Size";
                        BufferSize3Label.Text = "Size";
                        BufferSize4Label.Text = "Size";

                        // These start captions are what the descriptions after the switch begin
                        // with, for example "At Time (" followed by the picker text.
                        ScanStart1GroupBox.Text = "Scan Start";
                        ScanStart2GroupBox.Text = "Scan Start";
                        ScanStart3GroupBox.Text = "Scan Start";
                        ScanStart4GroupBox.Text = "Scan Start";
                        ScanStartAtIMM1RadioButton.Text = "Immediately";
                        ScanStartAtIMM2RadioButton.Text = "Immediately";
                        ScanStartAtIMM3RadioButton.Text = "Immediately";
                        ScanStartAtIMM4RadioButton.Text = "Immediately";
                        ScanStartAtAlarm1RadioButton.Text = "On Alarm";
                        ScanStartAtAlarm2RadioButton.Text = "On Alarm";
                        ScanStartAtAlarm3RadioButton.Text = "On Alarm";
                        ScanStartAtAlarm4RadioButton.Text = "On Alarm";
                        ScanStartAtTime1RadioButton.Text = "At Time";
                        ScanStartAtTime2RadioButton.Text = "At Time";
                        ScanStartAtTime3RadioButton.Text = "At Time";
                        ScanStartAtTime4RadioButton.Text = "At Time";
                        ScanStartAtExtTrigger1RadioButton.Text = "On Receiving External Trigger";
                        ScanStartAtExtTrigger2RadioButton.Text = "On Receiving External Trigger";
                        ScanStartAtExtTrigger3RadioButton.Text = "On Receiving External Trigger";
                        ScanStartAtExtTrigger4RadioButton.Text = "On Receiving External Trigger";

                        Interval1GroupBox.Text = "Interval";
                        Interval2GroupBox.Text = "Interval";
                        Interval3GroupBox.Text = "Interval";
                        Interval4GroupBox.Text = "Interval";

                        // End captions, for example "At Sweeps" later followed by the sweep count
                        // in brackets.
                        ScanEnd1GroupBox.Text = "Scan End";
                        ScanEnd2GroupBox.Text = "Scan End";
                        ScanEnd3GroupBox.Text = "Scan End";
                        ScanEnd4GroupBox.Text = "Scan End";
                        ScanEndAtManual1RadioButton.Text = "By Manual";
                        ScanEndAtManual2RadioButton.Text = "By Manual";
                        ScanEndAtManual3RadioButton.Text = "By Manual";
                        ScanEndAtManual4RadioButton.Text = "By Manual";
                        ScanEndAtInterval1RadioButton.Text = "At Sweeps";
                        ScanEndAtInterval2RadioButton.Text = "At Sweeps";
                        ScanEndAtInterval3RadioButton.Text = "At Sweeps";
                        ScanEndAtInterval4RadioButton.Text = "At Sweeps";
                        ScanEndAtTime1RadioButton.Text = "At Time";
                        ScanEndAtTime2RadioButton.Text = "At Time";
                        ScanEndAtTime3RadioButton.Text = "At Time";
                        ScanEndAtTime4RadioButton.Text = "At Time";
                        ScanEndDuration1RadioButton.Text = "Duration Time";
                        ScanEndDuration2RadioButton.Text = "Duration Time";
                        ScanEndDuration3RadioButton.Text = "Duration Time";
                        ScanEndDuration4RadioButton.Text = "Duration Time";

                        // Data display mode captions.
                        DataDisplayMode1GroupBox.Text = "Data Display Mode";
                        DataDisplayMode2GroupBox.Text = "Data Display Mode";
                        DataDisplayMode3GroupBox.Text = "Data Display Mode";
                        DataDisplayMode4GroupBox.Text = "Data Display Mode";
                        DataDisplayMode1RadioButton1.Text = "Scientific Notation";
                        DataDisplayMode1RadioButton2.Text = "Scientific Notation";
                        DataDisplayMode1RadioButton3.Text = "Scientific Notation";
                        DataDisplayMode1RadioButton4.Text = "Scientific Notation";
                        DataDisplayMode2RadioButton1.Text = "Floating Point Number";
                        DataDisplayMode2RadioButton2.Text = "Floating Point Number";
                        DataDisplayMode2RadioButton3.Text = "Floating Point Number";
                        DataDisplayMode2RadioButton4.Text = "Floating Point Number";

                        // Auto-gain captions.
                        AutoGain1GroupBox.Text = "Auto Gain (Loop-Loop)";
                        AutoGain2GroupBox.Text = "Auto Gain (Loop-Loop)";
                        AutoGain3GroupBox.Text = "Auto Gain (Loop-Loop)";
                        AutoGain4GroupBox.Text = "Auto Gain (Loop-Loop)";
                        AutoGainUseSpeed1Label.Text = "Use Speed";
                        AutoGainUseSpeed2Label.Text = "Use Speed";
                        AutoGainUseSpeed3Label.Text = "Use Speed";
                        AutoGainUseSpeed4Label.Text = "Use Speed";

                        //狀態列
                        ScanStatustoolStripLabel.Font = Global.myFontArialN_11_25;
                        // In English all five status labels use Arial Narrow 11.25, not only the
                        // sweep count and interval labels.
                        ScanSweepCounttoolStripLabel.Font = Global.myFontArialN_11_25;
                        ScanStartMethodtoolStripLabel.Font = Global.myFontArialN_11_25;
                        ScanEndMethodtoolStripLabel.Font = Global.myFontArialN_11_25;
                        ScanIntervaltoolStripLabel.Font = Global.myFontArialN_11_25;

                        //趨勢圖
                        TrendChart1TabPage.Font = Global.myFontArial_9_75;
                        // Trend chart and histogram page fonts.
                        TrendChart2TabPage.Font = Global.myFontArial_9_75;
                        TrendChart3TabPage.Font = Global.myFontArial_9_75;
                        TrendChart4TabPage.Font = Global.myFontArial_9_75;
                        Histogram1TabPage.Font = Global.myFontArial_9_75;
                        Histogram2TabPage.Font = Global.myFontArial_9_75;
                        Histogram3TabPage.Font = Global.myFontArial_9_75;
                        Histogram4TabPage.Font = Global.myFontArial_9_75;
                        TrendChartOption1GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartOption2GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartOption3GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartOption4GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartCapture1GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartCapture2GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartCapture3GroupBox.Font = Global.myFontArial_9_75;
                        TrendChartCapture4GroupBox.Font = Global.myFontArial_9_75;
                        Channels1Button.Font = Global.myFontArial_9_75;
                        Channels2Button.Font = Global.myFontArial_9_75;
                        Channels3Button.Font = Global.myFontArial_9_75;
                        Channels4Button.Font = Global.myFontArial_9_75;
                        TrendChartCapture1Button.Font = Global.myFontArial_9_75;
                        TrendChartCapture2Button.Font = Global.myFontArial_9_75;
                        TrendChartCapture3Button.Font = Global.myFontArial_9_75;
                        TrendChartCapture4Button.Font = Global.myFontArial_9_75;
                        GraphXScale1GroupBox.Font = Global.myFontArial_9_75;
                        GraphXScale2GroupBox.Font = Global.myFontArial_9_75;
                        GraphXScale3GroupBox.Font = Global.myFontArial_9_75;
                        GraphXScale4GroupBox.Font = Global.myFontArial_9_75;
                        GraphPriXScaleAuto1CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriXScaleAuto2CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriXScaleAuto3CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriXScaleAuto4CheckBox.Font = Global.myFontArial_9_75;
                        GraphXScaleLow1Label.Font = Global.myFontArial_9_75;
                        GraphXScaleLow2Label.Font = Global.myFontArial_9_75;
                        GraphXScaleLow3Label.Font = Global.myFontArial_9_75;
                        GraphXScaleLow4Label.Font = Global.myFontArial_9_75;
                        GraphXScaleHigh1Label.Font = Global.myFontArial_9_75;
                        GraphXScaleHigh2Label.Font = Global.myFontArial_9_75;
                        GraphXScaleHigh3Label.Font = Global.myFontArial_9_75;
                        GraphXScaleHigh4Label.Font = Global.myFontArial_9_75;
                        GraphYScale1GroupBox.Font = Global.myFontArial_9_75;
                        GraphYScale2GroupBox.Font = Global.myFontArial_9_75;
                        GraphYScale3GroupBox.Font = Global.myFontArial_9_75;
                        GraphYScale4GroupBox.Font = Global.myFontArial_9_75;
                        GraphPriYScaleAuto1CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriYScaleAuto2CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriYScaleAuto3CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriYScaleAuto4CheckBox.Font = Global.myFontArial_9_75;
                        GraphPriYScaleLow1Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleLow2Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleLow3Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleLow4Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleHigh1Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleHigh2Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleHigh3Label.Font = Global.myFontArial_9_75;
                        GraphPriYScaleHigh4Label.Font = Global.myFontArial_9_75;
                        PriCursorValue1Label.Font = Global.myFontArial_9_75;
                        PriCursorValue2Label.Font = Global.myFontArial_9_75;
                        PriCursorValue3Label.Font = Global.myFontArial_9_75;
                        PriCursorValue4Label.Font = Global.myFontArial_9_75;
                        SecCursorValue1Label.Font = Global.myFontArial_9_75;
                        SecCursorValue2Label.Font = Global.myFontArial_9_75;
                        SecCursorValue3Label.Font = Global.myFontArial_9_75;
                        SecCursorValue4Label.Font = Global.myFontArial_9_75;

                        // Trend chart captions.
                        TrendChart1TabPage.Text = "TrendChart";
                        TrendChart2TabPage.Text = "TrendChart";
                        TrendChart3TabPage.Text = "TrendChart";
                        TrendChart4TabPage.Text = "TrendChart";
                        Histogram1TabPage.Text = "Histogram";
                        Histogram2TabPage.Text = "Histogram";
                        Histogram3TabPage.Text = "Histogram";
                        Histogram4TabPage.Text = "Histogram";
                        TrendChartOption1GroupBox.Text = "Option";
                        TrendChartOption2GroupBox.Text = "Option";
                        TrendChartOption3GroupBox.Text = "Option";
                        TrendChartOption4GroupBox.Text = "Option";
                        TrendChartCapture1GroupBox.Text = "Waveform";
                        TrendChartCapture2GroupBox.Text = "Waveform";
                        TrendChartCapture3GroupBox.Text = "Waveform";
                        TrendChartCapture4GroupBox.Text = "Waveform";
                        Channels1Button.Text = "Channels";
                        Channels2Button.Text = "Channels";
                        Channels3Button.Text = "Channels";
                        Channels4Button.Text = "Channels";
                        TrendChartCapture1Button.Text = "Save";
                        TrendChartCapture2Button.Text = "Save";
                        TrendChartCapture3Button.Text = "Save";
                        TrendChartCapture4Button.Text = "Save";
                        GraphXScale1GroupBox.Text = "XScale";
                        GraphXScale2GroupBox.Text = "XScale";
                        GraphXScale3GroupBox.Text = "XScale";
                        GraphXScale4GroupBox.Text = "XScale";
                        GraphPriXScaleAuto1CheckBox.Text = "Auto";
                        GraphPriXScaleAuto2CheckBox.Text = "Auto";
                        GraphPriXScaleAuto3CheckBox.Text = "Auto";
                        GraphPriXScaleAuto4CheckBox.Text = "Auto";
                        GraphXScaleLow1Label.Text = "Low";
                        GraphXScaleLow2Label.Text = "Low";
                        GraphXScaleLow3Label.Text = "Low";
                        GraphXScaleLow4Label.Text = "Low";
                        GraphXScaleHigh1Label.Text = "High";
                        GraphXScaleHigh2Label.Text = "High";
                        GraphXScaleHigh3Label.Text = "High";
                        GraphXScaleHigh4Label.Text = "High";
                        GraphYScale1GroupBox.Text = "YScale";
                        GraphYScale2GroupBox.Text = "YScale";
                        GraphYScale3GroupBox.Text = "YScale";
                        GraphYScale4GroupBox.Text = "YScale";
                        GraphPriYScaleAuto1CheckBox.Text = "Auto";
                        GraphPriYScaleAuto2CheckBox.Text = "Auto";
                        GraphPriYScaleAuto3CheckBox.Text = "Auto";
                        GraphPriYScaleAuto4CheckBox.Text = "Auto";
                        GraphPriYScaleLow1Label.Text = "Low";
                        GraphPriYScaleLow2Label.Text = "Low";
                        GraphPriYScaleLow3Label.Text = "Low";
                        GraphPriYScaleLow4Label.Text = "Low";
                        GraphPriYScaleHigh1Label.Text = "High";
                        GraphPriYScaleHigh2Label.Text = "High";
                        GraphPriYScaleHigh3Label.Text = "High";
                        GraphPriYScaleHigh4Label.Text = "High";
                        // The cursor captions use "1ST" and "2ND" where the Chinese branches use a
                        // trailing number.
                        PriCursorValue1Label.Text = "1ST Value";
                        PriCursorValue2Label.Text = "1ST Value";
                        PriCursorValue3Label.Text = "1ST Value";
                        PriCursorValue4Label.Text = "1ST Value";
                        SecCursorValue1Label.Text = "2ND Value";
                        SecCursorValue2Label.Text = "2ND Value";
                        SecCursorValue3Label.Text = "2ND Value";
                        SecCursorValue4Label.Text = "2ND Value";
             
                        //直方圖
                        Histogram1GroupBox.Font = Global.myFontArial_9_75;
                        // Histogram option fonts.
                        Histogram2GroupBox.Font = Global.myFontArial_9_75;
                        Histogram3GroupBox.Font = Global.myFontArial_9_75;
                        Histogram4GroupBox.Font = Global.myFontArial_9_75;
                        HistogramEnable1CheckBox.Font = Global.myFontArial_9_75;
                        HistogramEnable2CheckBox.Font = Global.myFontArial_9_75;
                        HistogramEnable3CheckBox.Font = Global.myFontArial_9_75;
                        HistogramEnable4CheckBox.Font = Global.myFontArial_9_75;
                        HistogramChannel1Label.Font = Global.myFontArial_9_75;
                        HistogramChannel2Label.Font = Global.myFontArial_9_75;
                        HistogramChannel3Label.Font = Global.myFontArial_9_75;
                        HistogramChannel4Label.Font = Global.myFontArial_9_75;
                        HistogramBins1GroupBox.Font = Global.myFontArial_9_75;
                        HistogramBins2GroupBox.Font = Global.myFontArial_9_75;
                        HistogramBins3GroupBox.Font = Global.myFontArial_9_75;
                        HistogramBins4GroupBox.Font = Global.myFontArial_9_75;
                        HistogramBins1Label.Font = Global.myFontArial_9_75;
                        HistogramBins2Label.Font = Global.myFontArial_9_75;
                        HistogramBins3Label.Font = Global.myFontArial_9_75;
                        HistogramBins4Label.Font = Global.myFontArial_9_75;                      
                        HisTotalCount1Label.Font = Global.myFontArial_9_75;
                        HisTotalCount2Label.Font = Global.myFontArial_9_75;
                        HisTotalCount3Label.Font = Global.myFontArial_9_75;
                        HisTotalCount4Label.Font = Global.myFontArial_9_75;
                        HisPriCursorClass1Label.Font = Global.myFontArial_9_75;
                        HisPriCursorClass2Label.Font = Global.myFontArial_9_75;
                        HisPriCursorClass3Label.Font = Global.myFontArial_9_75;
                        HisPriCursorClass4Label.Font = Global.myFontArial_9_75;
                        HisPriCursorValue1Label.Font = Global.myFontArial_9_75;
                        HisPriCursorValue2Label.Font = Global.myFontArial_9_75;
                        HisPriCursorValue3Label.Font = Global.myFontArial_9_75;
                        HisPriCursorValue4Label.Font = Global.myFontArial_9_75;

                        // Histogram captions, including the shared "Bins".
                        Histogram1GroupBox.Text = "Option";
                        Histogram2GroupBox.Text = "Option";
                        Histogram3GroupBox.Text = "Option";
                        Histogram4GroupBox.Text = "Option";
                        HistogramEnable1CheckBox.Text = "Enable";
                        HistogramEnable2CheckBox.Text = "Enable";
                        HistogramEnable3CheckBox.Text = "Enable";
                        HistogramEnable4CheckBox.Text = "Enable";
                        HistogramChannel1Label.Text = "Channel";
                        HistogramChannel2Label.Text = "Channel";
                        HistogramChannel3Label.Text = "Channel";
                        HistogramChannel4Label.Text = "Channel";
                        HistogramBins1GroupBox.Text = "Bins";
                        HistogramBins2GroupBox.Text = "Bins";
                        HistogramBins3GroupBox.Text = "Bins";
                        HistogramBins4GroupBox.Text = "Bins";
                        HistogramBins1Label.Text = "(Range:10~1000)";
                        HistogramBins2Label.Text = "(Range:10~1000)";
                        HistogramBins3Label.Text = "(Range:10~1000)";
                        HistogramBins4Label.Text = "(Range:10~1000)";
                        HisTotalCount1Label.Text = "Total =>";
                        HisTotalCount2Label.Text = "Total =>";
                        HisTotalCount3Label.Text = "Total =>";
                        HisTotalCount4Label.Text = "Total =>";
                        HisPriCursorClass1Label.Text = "Class =>";
                        HisPriCursorClass2Label.Text = "Class =>";
                        HisPriCursorClass3Label.Text = "Class =>";
                        HisPriCursorClass4Label.Text = "Class =>";
                        HisPriCursorValue1Label.Text = "Count =>";
                        HisPriCursorValue2Label.Text = "Count =>";
                        HisPriCursorValue3Label.Text = "Count =>";
                        HisPriCursorValue4Label.Text = "Count =>";

                        //Load1               
                        OpenFileGroupBox1.Font = Global.myFontArial_9_75;
                        // Load1 fonts.
                        OpenFileGroupBox2.Font = Global.myFontArial_9_75;
                        OpenFileGroupBox3.Font = Global.myFontArial_9_75;
                        OpenFileGroupBox4.Font = Global.myFontArial_9_75;
                        LogOpenFileButton1.Font = Global.myFontArial_9_75;
                        LogOpenFileButton2.Font = Global.myFontArial_9_75;
                        LogOpenFileButton3.Font = Global.myFontArial_9_75;
                        LogOpenFileButton4.Font = Global.myFontArial_9_75;
                        // In English only the load-current buttons use Arial Narrow, while the
                        // other Load1 controls use Arial. In the Chinese branches these buttons
                        // get the same font as their neighbours.
                        LogOpenCurrentFileButton1.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFileButton2.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFileButton3.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFileButton4.Font = Global.myFontArialN_9_75;                     
                        LogTotalCHLabel1.Font = Global.myFontArial_9_75;
                        LogTotalCHLabel2.Font = Global.myFontArial_9_75;
                        LogTotalCHLabel3.Font = Global.myFontArial_9_75;
                        LogTotalCHLabel4.Font = Global.myFontArial_9_75;                      
                        LogTotalLabel1.Font = Global.myFontArial_9_75;
                        LogTotalLabel2.Font = Global.myFontArial_9_75;
                        LogTotalLabel3.Font = Global.myFontArial_9_75;
                        LogTotalLabel4.Font = Global.myFontArial_9_75;
                        LogViewPageToolStripLabel1.Font = Global.myFontArial_9_75;
                        LogViewPageToolStripLabel2.Font = Global.myFontArial_9_75;
                        LogViewPageToolStripLabel3.Font = Global.myFontArial_9_75;
                        LogViewPageToolStripLabel4.Font = Global.myFontArial_9_75;      
                        FileNamelabel1.Font = Global.myFontArial_9_75;
                        FileNamelabel2.Font = Global.myFontArial_9_75;
                        FileNamelabel3.Font = Global.myFontArial_9_75;
                        FileNamelabel4.Font = Global.myFontArial_9_75;
              
                        // Load1 captions.
                        OpenFileGroupBox1.Text = "Load Log File";
                        OpenFileGroupBox2.Text = "Load Log File";
                        OpenFileGroupBox3.Text = "Load Log File";
                        OpenFileGroupBox4.Text = "Load Log File";
                        LogOpenFileButton1.Text = "Open";
                        LogOpenFileButton2.Text = "Open";
                        LogOpenFileButton3.Text = "Open";
                        LogOpenFileButton4.Text = "Open";
                        LogOpenCurrentFileButton1.Text = "Load Current";
                        LogOpenCurrentFileButton2.Text = "Load Current";
                        LogOpenCurrentFileButton3.Text = "Load Current";
                        LogOpenCurrentFileButton4.Text = "Load Current";
                        LogTotalCHLabel1.Text = "Total CH:";
                        LogTotalCHLabel2.Text = "Total CH:";
                        LogTotalCHLabel3.Text = "Total CH:";
                        LogTotalCHLabel4.Text = "Total CH:";
                        LogTotalLabel1.Text = "Total Count:";
                        LogTotalLabel2.Text = "Total Count:";
                        LogTotalLabel3.Text = "Total Count:";
                        LogTotalLabel4.Text = "Total Count:";
                        LogViewPageToolStripLabel1.Text = "Page";
                        LogViewPageToolStripLabel2.Text = "Page";
                        LogViewPageToolStripLabel3.Text = "Page";
                        LogViewPageToolStripLabel4.Text = "Page";
                        FileNamelabel1.Text = "File:";
                        FileNamelabel2.Text = "File:";
                        FileNamelabel3.Text = "File:";
                        FileNamelabel4.Text = "File:";

                        //Load2
                        OpenFile1GroupBox1.Font = Global.myFontArial_9_75;
                        // Load2 fonts.
                        OpenFile1GroupBox2.Font = Global.myFontArial_9_75;
                        OpenFile1GroupBox3.Font = Global.myFontArial_9_75;
                        OpenFile1GroupBox4.Font = Global.myFontArial_9_75;
                        LogOpenFile1Button1.Font = Global.myFontArial_9_75;
                        LogOpenFile1Button2.Font = Global.myFontArial_9_75;
                        LogOpenFile1Button3.Font = Global.myFontArial_9_75;
                        LogOpenFile1Button4.Font = Global.myFontArial_9_75;
                        // The Load2 load-current buttons also get Arial Narrow in English, like
                        // their Load1 counterparts.
                        LogOpenCurrentFile1Button1.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFile1Button2.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFile1Button3.Font = Global.myFontArialN_9_75;
                        LogOpenCurrentFile1Button4.Font = Global.myFontArialN_9_75;
                        LogTotalCH1Label1.Font = Global.myFontArial_9_75;
                        LogTotalCH1Label2.Font = Global.myFontArial_9_75;
                        LogTotalCH1Label3.Font = Global.myFontArial_9_75;
                        LogTotalCH1Label4.Font = Global.myFontArial_9_75;
                        LogTotal1Label1.Font = Global.myFontArial_9_75;
                        LogTotal1Label2.Font = Global.myFontArial_9_75;
                        LogTotal1Label3.Font = Global.myFontArial_9_75;
                        LogTotal1Label4.Font = Global.myFontArial_9_75;
                        LogViewPage1ToolStripLabel1.Font = Global.myFontArial_9_75;
                        LogViewPage1ToolStripLabel2.Font = Global.myFontArial_9_75;
                        LogViewPage1ToolStripLabel3.Font = Global.myFontArial_9_75;
                        LogViewPage1ToolStripLabel4.Font = Global.myFontArial_9_75;
                        FileName1label1.Font = Global.myFontArial_9_75;
                        FileName1label2.Font = Global.myFontArial_9_75;
                        FileName1label3.Font = Global.myFontArial_9_75;
                        FileName1label4.Font = Global.myFontArial_9_75;

                        // Load2 captions, matching Load1.
                        OpenFile1GroupBox1.Text = "Load Log File";
                        OpenFile1GroupBox2.Text = "Load Log File";
                        OpenFile1GroupBox3.Text = "Load Log File";
                        OpenFile1GroupBox4.Text = "Load Log File";
                        LogOpenFile1Button1.Text = "Open";
                        LogOpenFile1Button2.Text = "Open";
                        LogOpenFile1Button3.Text = "Open";
                        LogOpenFile1Button4.Text = "Open";
                        LogOpenCurrentFile1Button1.Text = "Load Current";
                        LogOpenCurrentFile1Button2.Text = "Load Current";
                        LogOpenCurrentFile1Button3.Text = "Load Current";
                        LogOpenCurrentFile1Button4.Text = "Load Current";
                        LogTotalCH1Label1.Text = "Total CH:";
                        LogTotalCH1Label2.Text = "Total CH:";
                        LogTotalCH1Label3.Text = "Total CH:";
                        LogTotalCH1Label4.Text = "Total CH:";
                        LogTotal1Label1.Text = "Total Count:";
                        LogTotal1Label2.Text = "Total Count:";
                        LogTotal1Label3.Text = "Total Count:";
                        LogTotal1Label4.Text = "Total Count:";
                        LogViewPage1ToolStripLabel1.Text = "Page";
                        LogViewPage1ToolStripLabel2.Text = "Page";
                        LogViewPage1ToolStripLabel3.Text = "Page";
                        LogViewPage1ToolStripLabel4.Text = "Page";
                        FileName1label1.Text = "File:";
                        FileName1label2.Text = "File:";
                        FileName1label3.Text = "File:";
                        FileName1label4.Text = "File:";
                        // End of the English branch; the post-switch code now sees English
                        // captions.
                        break;


                }

                //語言切換時自動轉換ScanStartMethod  
                switch (Global.DataLogStartMode[0])//開始(0:Immediately,1:On Alarm,2:Become Time,3:On Receiving External Trigger)
                {
                    // This runs after the language switch so it copies captions that were just
                    // translated. Instrument 1's start text goes to the visible status label and
                    // is stored from that label into Global.ScanStartMethodString[0] after the
                    // switch. A DataLogStartMode[0] outside 0 to 3 matches no case, so the label
                    // keeps its old text and that old text is stored.
                    case 0:
                        ScanStartMethodtoolStripLabel.Text = ScanStartAtIMM1RadioButton.Text;
                        break;
                    case 1:
                        // The alarm combo's text is appended as displayed, not translated. With
                        // English captions and the combo showing X, the label becomes "On Alarm
                        // (X)".
                        string TranslateScanStartAtAlarm1 = ScanStartAtAlarm1RadioButton.Text + " (" + ScanStartAlarm1ComboBox.Text + ")";
                        ScanStartMethodtoolStripLabel.Text = TranslateScanStartAtAlarm1;
                        break;
                    case 2:
                        // Errors here are reported by the catch below and go no further. They do
                        // not reach the outer catch and do not reset Global.Languare.
                        try
                        {
                            // For an instrument whose start mode is "at time" (2), the stored start
                            // and end times are recomputed from the start picker, which keeps the
                            // user's time. Example: with a 1 h 30 m 0 s duration and 10:00:00 in
                            // the picker, the start is 10:00:00 and the end 11:30:00.
                            // Text is compared with null, not checked for emptiness, so the
                            // recompute below runs whenever Text is non-null.
                            if (ScanStart1DateTimePicker.Text != null)
                            {
                                Global.DataLogStartTime[0] = ScanStart1DateTimePicker.Value;
                                // Each Add call throws ArgumentOutOfRangeException if the result
                                // would leave DateTime's range, for example when the picker is
                                // near DateTime.MaxValue. That lands in the catch below with
                                // DataLogStartTime[0] already updated and DataLogEndTime[0] partly
                                // updated.
                                Global.DataLogEndTime[0] = Global.DataLogStartTime[0].AddHours(Global.DataLogDurationHour[0]);
                                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddMinutes(Global.DataLogDurationMin[0]);
                                Global.DataLogEndTime[0] = Global.DataLogEndTime[0].AddSeconds(Global.DataLogDurationSec[0]);
                            }
                            // The picker's Text is used as the control formats it, unlike the
                            // en-US formatting of the numbers in the end descriptions. If anything
                            // above threw, this line is skipped and the label keeps its previous
                            // text.
                            ScanStartMethodtoolStripLabel.Text = ScanStartAtTime1RadioButton.Text + " (" + ScanStart1DateTimePicker.Text + ")";
                        }
                        catch (Exception ex)
                        {
                            // The error box title follows Global.Languare, not leng, so it matches
                            // the new language only if the caller set Global.Languare first.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            // FormTopMost is invoked with true and then false. Control.Invoke runs
                            // each call synchronously, so the second starts only after the first
                            // returns.
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        break;
                    case 3:
                        ScanStartMethodtoolStripLabel.Text = ScanStartAtExtTrigger1RadioButton.Text;
                        break;
                }
                // Stored after the switch, so a failed "at time" block or an unknown mode stores
                // whatever the label held before.
                Global.ScanStartMethodString[0] = ScanStartMethodtoolStripLabel.Text;

                //語言切換時自動轉換ScanEndMethod                         
                switch (Global.DataLogEndMode[0])//結束(0:Manual,1:Stop at defined sweeps,2:Stop when it becomes correct time,3:Over the Duration time)
                {
                    // Instrument 1's end text is built the same way: written to the status label,
                    // then copied into Global.ScanEndMethodString[0]. An unknown DataLogEndMode[0]
                    // leaves the label as it was.
                    case 0:
                        ScanEndMethodtoolStripLabel.Text = ScanEndAtManual1RadioButton.Text;
                        break;
                    case 1:
                        // Example: a sweep limit of 100 in English gives "At Sweeps (100)". The
                        // value is formatted with en-US, so the digits don't depend on the thread
                        // culture.
                        ScanEndMethodtoolStripLabel.Text = ScanEndAtInterval1RadioButton.Text + " (" + ScanEndInterver1NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                        break;
                    case 2:
                        // The end time shown comes from the end picker's text, not from
                        // Global.DataLogEndTime. In start mode 2 that global is recomputed from
                        // start plus duration and need not equal the picker.
                        ScanEndMethodtoolStripLabel.Text = ScanEndAtTime1RadioButton.Text + " (" + ScanEnd1DateTimePicker.Text + ")";
                        break;
                    case 3:
                        // Example: durations of 1, 30 and 0 give "Duration Time (1 h 30 m 0 s)" in
                        // English; the unit letters stay Latin in every language.
                        ScanEndMethodtoolStripLabel.Text = ScanEndDuration1RadioButton.Text + " (" + Global.DataLogDurationHour[0].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[0].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[0].ToString(new CultureInfo("en-US")) + " s)";
                        break;
                }
                // The stored string is the label's final text, so the status bar and the Global
                // entry match for instrument 1.
                Global.ScanEndMethodString[0] = ScanEndMethodtoolStripLabel.Text;

                //語言切換時自動轉換ScanStartMethod  
                switch (Global.DataLogStartMode[1])//開始(0:Immediately,1:On Alarm,2:Become Time,3:On Receiving External Trigger)
                {
                    // Instruments 2 to 4 write only the Global strings; no control shows them in
                    // this method. An unknown DataLogStartMode[1] leaves
                    // Global.ScanStartMethodString[1] unchanged, unlike instrument 1, where the
                    // label's old text is copied.
                    case 0:
                        Global.ScanStartMethodString[1] = ScanStartAtIMM2RadioButton.Text;
                        break;
                    case 1:
                        // Alarm combo text appended as displayed, as for instrument 1.
                        string TranslateScanStartAtAlarm2 = ScanStartAtAlarm2RadioButton.Text + " (" + ScanStartAlarm2ComboBox.Text + ")";
                        Global.ScanStartMethodString[1] = TranslateScanStartAtAlarm2;
                        break;
                    case 2:
                        // A failure in this block leaves Global.ScanStartMethodString[1] as it
                        // was, because the assignment after the recompute is skipped.
                        try
                        {
                            // Same as instrument 1: instrument 2's start is taken from its picker
                            // and its end is the start plus the duration.
                            if (ScanStart2DateTimePicker.Text != null)
                            {
                                Global.DataLogStartTime[1] = ScanStart2DateTimePicker.Value;
                                // Example: start 08:15:00 with durations 0, 45 and 30 gives end
                                // 09:00:30.
                                Global.DataLogEndTime[1] = Global.DataLogStartTime[1].AddHours(Global.DataLogDurationHour[1]);
                                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddMinutes(Global.DataLogDurationMin[1]);
                                Global.DataLogEndTime[1] = Global.DataLogEndTime[1].AddSeconds(Global.DataLogDurationSec[1]);
                            }
                            // Picker text appended as the control formats it.
                            Global.ScanStartMethodString[1] = ScanStartAtTime2RadioButton.Text + " (" + ScanStart2DateTimePicker.Text + ")";
                        }
                        catch (Exception ex)
                        {
                            // Title chosen by Global.Languare, as for instrument 1.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            // Same true-then-false FormTopMost pair as the other error paths.
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        break;
                    case 3:
                        Global.ScanStartMethodString[1] = ScanStartAtExtTrigger2RadioButton.Text;
                        break;
                }

                //語言切換時自動轉換ScanEndMethod                         
                switch (Global.DataLogEndMode[1])//結束(0:Manual,1:Stop at defined sweeps,2:Stop when it becomes correct time,3:Over the Duration time)
                {
                    // Instrument 2's end text is written straight to Global; an unknown mode
                    // leaves it unchanged.
                    case 0:
                        Global.ScanEndMethodString[1] = ScanEndAtManual2RadioButton.Text;
                        break;
                    case 1:
                        // Sweep count in en-US digits.
                        Global.ScanEndMethodString[1] = ScanEndAtInterval2RadioButton.Text + " (" + ScanEndInterver2NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                        break;
                    case 2:
                        // Uses the end picker's text for instrument 2.
                        Global.ScanEndMethodString[1] = ScanEndAtTime2RadioButton.Text + " (" + ScanEnd2DateTimePicker.Text + ")";
                        break;
                    case 3:
                        // Duration text from the instrument 2 Global duration entries, for example
                        // " (0 h 10 m 5 s)".
                        Global.ScanEndMethodString[1] = ScanEndDuration2RadioButton.Text + " (" + Global.DataLogDurationHour[1].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[1].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[1].ToString(new CultureInfo("en-US")) + " s)";
                        break;
                }

                //語言切換時自動轉換ScanStartMethod  
                switch (Global.DataLogStartMode[2])//開始(0:Immediately,1:On Alarm,2:Become Time,3:On Receiving External Trigger)
                {
                    // Instrument 3 start text, written only to Global.ScanStartMethodString[2].
                    case 0:
                        Global.ScanStartMethodString[2] = ScanStartAtIMM3RadioButton.Text;
                        break;
                    case 1:
                        // Alarm caption plus instrument 3's alarm combo text in brackets.
                        string TranslateScanStartAtAlarm3 = ScanStartAtAlarm3RadioButton.Text + " (" + ScanStartAlarm3ComboBox.Text + ")";
                        Global.ScanStartMethodString[2] = TranslateScanStartAtAlarm3;
                        break;
                    case 2:
                        // Local handler; a failure keeps the old Global string for instrument 3.
                        try
                        {
                            // Instrument 3's start is taken from its picker and its end is the
                            // start plus the duration.
                            if (ScanStart3DateTimePicker.Text != null)
                            {
                                Global.DataLogStartTime[2] = ScanStart3DateTimePicker.Value;
                                // End equals start plus hours, then minutes, then seconds; any
                                // step can throw past DateTime's range.
                                Global.DataLogEndTime[2] = Global.DataLogStartTime[2].AddHours(Global.DataLogDurationHour[2]);
                                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddMinutes(Global.DataLogDurationMin[2]);
                                Global.DataLogEndTime[2] = Global.DataLogEndTime[2].AddSeconds(Global.DataLogDurationSec[2]);
                            }
                            // Picker text appended as displayed.
                            Global.ScanStartMethodString[2] = ScanStartAtTime3RadioButton.Text + " (" + ScanStart3DateTimePicker.Text + ")";
                        }
                        catch (Exception ex)
                        {
                            // Error title follows Global.Languare.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            // FormTopMost true, then false.
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        break;
                    case 3:
                        Global.ScanStartMethodString[2] = ScanStartAtExtTrigger3RadioButton.Text;
                        break;
                }

                //語言切換時自動轉換ScanEndMethod                         
                switch (Global.DataLogEndMode[2])//結束(0:Manual,1:Stop at defined sweeps,2:Stop when it becomes correct time,3:Over the Duration time)
                {
                    // Instrument 3 end text, written only to Global.
                    case 0:
                        Global.ScanEndMethodString[2] = ScanEndAtManual3RadioButton.Text;
                        break;
                    case 1:
                        // Sweep count for instrument 3 in en-US digits.
                        Global.ScanEndMethodString[2] = ScanEndAtInterval3RadioButton.Text + " (" + ScanEndInterver3NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                        break;
                    case 2:
                        // Instrument 3 end picker text.
                        Global.ScanEndMethodString[2] = ScanEndAtTime3RadioButton.Text + " (" + ScanEnd3DateTimePicker.Text + ")";
                        break;
                    case 3:
                        // Duration from instrument 3's Global entries.
                        Global.ScanEndMethodString[2] = ScanEndDuration3RadioButton.Text + " (" + Global.DataLogDurationHour[2].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[2].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[2].ToString(new CultureInfo("en-US")) + " s)";
                        break;
                }

                //語言切換時自動轉換ScanStartMethod  
                switch (Global.DataLogStartMode[3])//開始(0:Immediately,1:On Alarm,2:Become Time,3:On Receiving External Trigger)
                {
                    // Instrument 4 start text, written only to Global.ScanStartMethodString[3].
                    case 0:
                        Global.ScanStartMethodString[3] = ScanStartAtIMM4RadioButton.Text;
                        break;
                    case 1:
                        // Alarm caption plus instrument 4's combo text.
                        string TranslateScanStartAtAlarm4 = ScanStartAtAlarm4RadioButton.Text + " (" + ScanStartAlarm4ComboBox.Text + ")";
                        Global.ScanStartMethodString[3] = TranslateScanStartAtAlarm4;
                        break;
                    case 2:
                        // Local handler for instrument 4's time recompute.
                        try
                        {
                            // Instrument 4's start is taken from its picker and its end is the
                            // start plus the duration.
                            if (ScanStart4DateTimePicker.Text != null)
                            {
                                Global.DataLogStartTime[3] = ScanStart4DateTimePicker.Value;
                                // Same start-plus-duration sum; for example 23:30:00 plus 1 h
                                // gives 00:30:00 on the next day.
                                Global.DataLogEndTime[3] = Global.DataLogStartTime[3].AddHours(Global.DataLogDurationHour[3]);
                                Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddMinutes(Global.DataLogDurationMin[3]);
                                Global.DataLogEndTime[3] = Global.DataLogEndTime[3].AddSeconds(Global.DataLogDurationSec[3]);
                            }                            
                            // Picker text appended as displayed.
                            Global.ScanStartMethodString[3] = ScanStartAtTime4RadioButton.Text + " (" + ScanStart4DateTimePicker.Text + ")";
                        }
                        catch (Exception ex)
                        {
                            // Error title follows Global.Languare.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 2:
                                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                                case 0:
                                default:
                                    MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                            }
                            // FormTopMost true, then false.
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        break;
                    case 3:
                        Global.ScanStartMethodString[3] = ScanStartAtExtTrigger4RadioButton.Text;
                        break;
                }

                //語言切換時自動轉換ScanEndMethod                         
                switch (Global.DataLogEndMode[3])//結束(0:Manual,1:Stop at defined sweeps,2:Stop when it becomes correct time,3:Over the Duration time)
                {
                    // Instrument 4 end text, written only to Global.
                    case 0:
                        Global.ScanEndMethodString[3] = ScanEndAtManual4RadioButton.Text;
                        break;
                    case 1:
                        // Sweep count for instrument 4 in en-US digits.
                        Global.ScanEndMethodString[3] = ScanEndAtInterval4RadioButton.Text + " (" + ScanEndInterver4NumericUpDown.Value.ToString(new CultureInfo("en-US")) + ")";
                        break;
                    case 2:
                        // Instrument 4 end picker text.
                        Global.ScanEndMethodString[3] = ScanEndAtTime4RadioButton.Text + " (" + ScanEnd4DateTimePicker.Text + ")";
                        break;
                    case 3:
                        // Duration from instrument 4's Global entries.
                        Global.ScanEndMethodString[3] = ScanEndDuration4RadioButton.Text + " (" + Global.DataLogDurationHour[3].ToString(new CultureInfo("en-US")) + " h " + Global.DataLogDurationMin[3].ToString(new CultureInfo("en-US")) + " m " + Global.DataLogDurationSec[3].ToString(new CultureInfo("en-US")) + " s)";
                        break;
                }              
            
                //更新DataGridView的ScanStartMethod與EndMethod  
                if (Slot1dataGridView1.DataSource != null)
                {
                    // Invalidate only queues a repaint; it does not rebind or reload DataSource.
                    // Grids with a null DataSource are skipped, so unbound grids are left
                    // untouched.
                    Slot1dataGridView1.Invalidate();
                }
                // Each instrument has four slot grids, with the trailing digit as the instrument,
                // plus one scan data grid; twenty grids in all are checked.
                if (Slot2dataGridView1.DataSource != null)
                {
                    Slot2dataGridView1.Invalidate();
                }
                if (Slot3dataGridView1.DataSource != null)
                {
                    Slot3dataGridView1.Invalidate();
                }
                if (Slot4dataGridView1.DataSource != null)
                {
                    Slot4dataGridView1.Invalidate();
                }
                // The scan data grid for instrument 1 is repainted the same way.
                if (ScanData1dataGridView.DataSource != null)
                {
                    ScanData1dataGridView.Invalidate();
                }
                // The instrument 2 grids follow with the same null-source check.
                if (Slot1dataGridView2.DataSource != null)
                {
                    Slot1dataGridView2.Invalidate();
                }
                if (Slot2dataGridView2.DataSource != null)
                {
                    Slot2dataGridView2.Invalidate();
                }
                if (Slot3dataGridView2.DataSource != null)
                {
                    Slot3dataGridView2.Invalidate();
                }
                if (Slot4dataGridView2.DataSource != null)
                {
                    Slot4dataGridView2.Invalidate();
                }
                if (ScanData2dataGridView.DataSource != null)
                {
                    ScanData2dataGridView.Invalidate();
                }
                // The instrument 3 grids follow.
                if (Slot1dataGridView3.DataSource != null)
                {
                    Slot1dataGridView3.Invalidate();
                }
                if (Slot2dataGridView3.DataSource != null)
                {
                    Slot2dataGridView3.Invalidate();
                }
                if (Slot3dataGridView3.DataSource != null)
                {
                    Slot3dataGridView3.Invalidate();
                }
                if (Slot4dataGridView3.DataSource != null)
                {
                    Slot4dataGridView3.Invalidate();
                }
                if (ScanData3dataGridView.DataSource != null)
                {
                    ScanData3dataGridView.Invalidate();
                }
                // The instrument 4 grids follow.
                if (Slot1dataGridView4.DataSource != null)
                {
                    Slot1dataGridView4.Invalidate();
                }
                if (Slot2dataGridView4.DataSource != null)
                {
                    Slot2dataGridView4.Invalidate();
                }
                if (Slot3dataGridView4.DataSource != null)
                {
                    Slot3dataGridView4.Invalidate();
                }
                if (Slot4dataGridView4.DataSource != null)
                {
                    Slot4dataGridView4.Invalidate();
                }
                if (ScanData4dataGridView.DataSource != null)
                {
                    // Last grid; after this the method returns with no value.
                    ScanData4dataGridView.Invalidate();
                }

            }
            catch
            {
                // Reached by any exception from the try body except those handled inside the
                // start-mode blocks. The caption words the message as a font problem whatever the
                // cause, and its language is chosen by Global.Languare as it stood before this
                // catch.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show("字體不存在或載入失敗\n程式將以預設字體顯示", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                    case 2:
                        MessageBox.Show("字体不存在或加载失败\n程序将以默认字体显示", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                    case 0:
                    default:
                        MessageBox.Show("Font does not exist or fails to load\nProgram will be displayed in the default font", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                }
                // After the warning, FormTopMost is invoked with true and then false, the same
                // pair the inner handlers use.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                // Global.Languare is set to 0 after the warning, so code that reads it later gets
                // the English choice. Controls updated before the failure keep the language they
                // were given, and the later ones keep their previous captions.
                Global.Languare = 0;
            }
        }
    }
}
