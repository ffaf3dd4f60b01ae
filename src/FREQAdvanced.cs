/*
 * Shows and edits the frequency/period advanced settings of one scan channel: channel delay mode
 * and value, timeout mode, and averaging, all kept in the shared Global parameter arrays. On load
 * it takes the instrument index from Global.ScanMeasureMoreInstrumentIndex, uses it to look up a
 * slot number in Global.ScanMeasureMoreSlotIndex and a row in Global.ScanMeasureMoreRowIndex,
 * translates the captions, and copies that channel's stored values into the controls. Editing,
 * including Restore Defaults, only changes the controls. Nothing in this class writes to Global
 * until the OK click handler copies the controls back into the same array element. While the
 * monitor is running, a changed mode or averaging switch also raises the instrument's
 * ScanMonitorChannelOffOnceFlag. The delay text box filters keystrokes and checks its whole text
 * when focus leaves it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class FREQAdvanced : Form
    {
        /// <summary>
        /// Instrument index captured in the Load handler. It is the first index into each slot
        /// parameter array and the key for the slot and row lookups, so the OK and Leave handlers
        /// depend on Load having run first; before that it is 0.
        /// </summary>
        int index = 0;

        /// <summary>
        /// Only builds the controls. All data is read in the Load event, so the Global selection
        /// indexes must be set before the form is shown.
        /// </summary>
        public FREQAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loading has three steps in a fixed order: fonts and captions for the current language,
        /// then the choice of parameter array by slot number, then the copy of that channel's
        /// stored values into the controls.
        /// </summary>
        private void FreqAdvanced_Load(object sender, EventArgs e)
        {
            int slotindex = 0;

            // The value is read once here. If Global.ScanMeasureMoreInstrumentIndex changes while
            // the dialog is open, the dialog keeps editing the channel it was opened for.
            index = Global.ScanMeasureMoreInstrumentIndex;

            MinimizeBox = false;//取消最小化功能
            MaximizeBox = false;//取消最大化功能

            // The input controls keep Arial in every language because they show numbers and fixed
            // English list items; only the captions below switch to a language font.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            TimeOutComboBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;

            // Languare 1 selects the traditional Chinese captions and font and 2 the simplified
            // Chinese ones. Any other value uses the English text, which is the same as the
            // designer text.
            switch (Global.Languare)
            {
                case 1:
                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox2.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "頻率/週期 設定";
                    groupBox1.Text = "通道延遲（秒）";
                    groupBox2.Text = "超時模式";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";

                    AverageEnableCheckBox.Text = "開啟";
                    AverageCountLabel.Text = "次數";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "視窗";

                    break;

                case 2:
                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox2.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "频率/周期 设定";
                    groupBox1.Text = "通道延迟（秒）";
                    groupBox2.Text = "超时模式";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";

                    AverageEnableCheckBox.Text = "开启";
                    AverageCountLabel.Text = "次数";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "窗口";

                    break;

                default:
                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox2.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    groupBox5.Text = "Average";
                    groupBox4.Text = "Freq/Period Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    groupBox2.Text = "TimeOutMode";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";

                    AverageEnableCheckBox.Text = "Enable";
                    AverageCountLabel.Text = "Count";
                    AverageMethodLabel.Text = "Method";
                    AverageWindowsLabel.Text = "Window";

                    break;
            }

            // The slot number, 1 to 3, chooses which of the three parameter arrays holds the
            // channel. Any other value matches no case, so the title keeps its designer
            // placeholder and the combo boxes stay without a selection.
            slotindex = Global.ScanMeasureMoreSlotIndex[index];

            switch (slotindex)
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            // The title ends with the channel's CardNumberStr. Child controls
                            // given an explicit Font above keep it; this form font reaches only
                            // controls that have none of their own.
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    // TrigDelayAuto true maps to item 0 ("Auto") with the text box hidden, and
                    // false to item 1 ("Time") with it shown. Setting SelectedIndex also raises
                    // SelectedIndexChanged, which applies the same visibility rule.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                    {
                        DelayTimeModeComboBox.SelectedIndex = 0;
                        DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        DelayTimeModeComboBox.SelectedIndex = 1;
                        DelayTimeTextBox.Visible = true;
                    }
                    // The stored delay string is loaded even in Auto mode, so switching to Time
                    // shows the last saved value. The Leave handler falls back to this same stored
                    // string when the user's text does not parse.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;

                    // FreqTimeOutMode true is shown as item 1 ("Auto") and false as item 0 ("1s").
                    // The OK handler uses the same mapping in reverse.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true)
                    {
                        TimeOutComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        TimeOutComboBox.SelectedIndex = 0;
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // NumericUpDown throws if Value falls outside Minimum 2 and the default
                    // Maximum 100, so the stored AverageCount must lie in that range for the form
                    // to load.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // Method and window are stored as list positions: method 0 Measure and 1
                    // Range; window 0 to 4 for 0.01%, 0.1%, 1%, 10% and NONE. -1 clears the
                    // selection, and a number past the last item makes the assignment throw.
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;

                    break;

                // Slot 2 repeats the slot 1 steps against Global.ScanSlot2ChannelParameter. A
                // change to one slot case has to be copied to the others to keep the mappings the
                // same.
                case 2:
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                    {
                        DelayTimeModeComboBox.SelectedIndex = 0;
                        DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        DelayTimeModeComboBox.SelectedIndex = 1;
                        DelayTimeTextBox.Visible = true;
                    }
                    DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true)
                    {
                        TimeOutComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        TimeOutComboBox.SelectedIndex = 0;
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;

                    break;

                // Slot 3 uses the same mappings against Global.ScanSlot3ChannelParameter.
                case 3:
                    switch (Global.Languare)
                    {
                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                    {
                        DelayTimeModeComboBox.SelectedIndex = 0;
                        DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        DelayTimeModeComboBox.SelectedIndex = 1;
                        DelayTimeTextBox.Visible = true;
                    }
                    DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true)
                    {
                        TimeOutComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        TimeOutComboBox.SelectedIndex = 0;
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;

                    break;
            }
        }

        /// <summary>
        /// Resets only the controls; the stored parameters stay unchanged until OK is clicked.
        /// Delay mode becomes Auto, which hides the text box through SelectedIndexChanged. Timeout
        /// becomes Auto, averaging is switched off with count 3, method Measure, and window 0.1%.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            DelayTimeModeComboBox.SelectedIndex = 0;
            TimeOutComboBox.SelectedIndex = 1;
            // The text is reset even though the box is hidden in Auto mode, so switching to Time
            // afterwards shows 0.0002 instead of the previously stored delay.
            DelayTimeTextBox.Text = "0.0002";
            AverageEnableCheckBox.Checked = false;
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            AverageWindowComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs before the dialog closes, because the OK button's DialogResult is OK. Each mode
        /// setting follows one rule: if the new choice differs from the stored value while
        /// ScanMonitorEnableFlag[index] is true and ScanMonitorChannelOffOnceFlag[index] is still
        /// false, the flag is set; then the new value is stored. For example, with the monitor on
        /// and FreqTimeOutMode stored as true, picking "1s" sets the flag and stores false, while
        /// keeping "Auto" leaves both alone. This handler only sets the flag and never clears it.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // The slot is looked up again from Global with the instrument index captured at load.
            // It selects the same array that Load read from, as long as the Global entry has not
            // changed meanwhile.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // Index 0 ("1s") stores false and index 1 ("Auto") stores true. With no
                    // selection (-1) neither branch runs, so the stored mode and the monitor flag
                    // are left unchanged.
                    if (TimeOutComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = false;
                    }
                    else if (TimeOutComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = true;
                    }

                    // Delay mode must be written before the delay value, because the check that
                    // follows reads the TrigDelayAuto just stored to decide whether the typed
                    // delay is saved.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    // The delay is saved only in Time mode; in Auto mode the previous TrigDelayStr
                    // and TrigDelay are kept. The string and its parsed number are written
                    // together so both describe the same delay. Parsing uses en-US, so '.' is the
                    // decimal point whatever the system locale.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    // The averaging switch follows the same compare-then-flag rule as the two
                    // modes.
                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // Count, method and window are written whether or not they changed and never
                    // touch the monitor flag. Changing only these while the monitor runs therefore
                    // does not raise ScanMonitorChannelOffOnceFlag.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;

                // Slot 2 applies the same write-back rules to Global.ScanSlot2ChannelParameter.
                case 2:
                    if (TimeOutComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = false;
                    }
                    else if (TimeOutComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = true;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;

                // Slot 3 applies the same write-back rules to Global.ScanSlot3ChannelParameter.
                case 3:
                    if (TimeOutComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = false;
                    }
                    else if (TimeOutComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].FreqTimeOutMode = true;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;
            }
        }

        /// <summary>
        /// Filters typed characters only. It accepts anything Char.IsNumber accepts (which includes
        /// other Unicode digit characters), '.' (46), 'e' and 'E', '+' (43), '-' (45), and
        /// backspace (8). Character order is not checked here, so text such as "1..2e" can still be
        /// typed; the Leave handler rejects text that does not parse.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool kpb = false;

            if (System.Char.IsNumber(e.KeyChar) || e.KeyChar == 46 || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == 43 || e.KeyChar == 45 || e.KeyChar == 8)
            {
                kpb = true;
            }
            else
            {
                kpb = false;
            }
            if (kpb == false)
            {
                // Marking the event handled keeps the rejected character out of the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the whole text when focus leaves the box. Text that parses is kept unless it is
        /// longer than 13 characters, in which case it is rewritten in scientific form. Text that
        /// does not parse, including an empty box, is replaced with the stored delay string and a
        /// warning is shown in the current language.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double tmp = 0.0;
            int tmplong = 0;

            try
            {
                string tmpstr;
                tmpstr = DelayTimeTextBox.Text;
                tmplong = tmpstr.Length;
                if (double.TryParse(tmpstr, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out tmp))
                {
                    // Only long text is reformatted. "0.000000123456789" is 17 characters, parses
                    // to 1.23456789E-07 and becomes "+1.234568E-07" (seven significant digits).
                    // "0.0002" is 6 characters and stays as typed.
                    if (tmplong > 13)
                    {
                        tmpstr = tmp.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        DelayTimeTextBox.Text = tmpstr;
                    }
                }
                else
                {
                    // Restores the stored string of the same slot and row Load used, which is the
                    // last value saved with OK, not text typed earlier while the dialog was open.
                    // A slot number outside 1 to 3 leaves the invalid text in place.
                    switch (Global.ScanMeasureMoreSlotIndex[index])
                    {
                        case 1:
                            DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;
                        case 2:
                            DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;
                        case 3:
                            DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;
                    }

                    // The warning lists the accepted number forms and uses the same Languare
                    // choice as the captions.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (System.Exception excep)
            {
                // Any exception from the steps above, such as an index outside the Global arrays,
                // is shown as an error box with its message and a language-specific title, instead
                // of escaping the event handler.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(excep.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(excep.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    default:
                        MessageBox.Show(excep.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the delay text box only in Time mode. This also runs when Load or Restore Defaults
        /// set SelectedIndex in code; with no selection (-1) the visibility is left as it was.
        /// </summary>
        private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DelayTimeModeComboBox.SelectedIndex == 0)
            {
                DelayTimeTextBox.Visible = false;
            }
            else if (DelayTimeModeComboBox.SelectedIndex == 1)
            {
                DelayTimeTextBox.Visible = true;
            }
        }
    }
}
