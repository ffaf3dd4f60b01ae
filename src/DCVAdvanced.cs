/*
 * Created by SharpDevelop.
 * Date: 2016/7/7
 * Time: 下午 05:23
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Description of DCVAdvanced.
    /// </summary>
    public partial class DCVAdvanced : Form
    {
        /// <summary>
        /// Instrument index copied from Global.ScanMeasureMoreInstrumentIndex in DCVAdvanced_Load.
        /// It is the first index into every per-instrument array used here:
        /// ScanMeasureMoreSlotIndex, ScanMeasureMoreRowIndex, ScanMonitorEnableFlag,
        /// ScanMonitorChannelOffOnceFlag and the three slot parameter arrays. Only the Load handler
        /// sets it, so OkButton_Click and DelayTimeTextBox_Leave point at instrument 0 if they ever
        /// run before Load.
        /// </summary>
        int index;
        /// <summary>
        /// Only builds the controls, which keep their designer values here. The channel's stored
        /// settings are copied in later by DCVAdvanced_Load, when the form is shown.
        /// </summary>
        public DCVAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the dialog in three passes. First it sets fonts on the input controls. Then it
        /// sets captions and fonts for the chosen language. Last, it picks the channel table for
        /// the current slot and copies that channel's stored settings into the controls.
        /// OkButton_Click later writes back into the same slot/row entry with the matching index
        /// conventions, so a change to how a setting is shown must be mirrored there.
        /// </summary>
        private void DCVAdvanced_Load(object sender, EventArgs e)
        {
            // Captured once, so the whole dialog edits one instrument's entry even if the global
            // index changes while it is open.
            index = Global.ScanMeasureMoreInstrumentIndex;

            MinimizeBox = false;
            MaximizeBox = false;
            // The editable controls get the Arial font in every language. Only group boxes, radio
            // buttons and command buttons switch fonts in the language switch below.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            InputRComboBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;

            // Any Global.Languare value other than the two Chinese constants falls to the English
            // branch. The captions set here replace the designer's, so editing a caption only in
            // the designer has no visible effect at run time.
            switch (Global.Languare)
            {
                // Traditional Chinese. AverageEnableCheckBox and the three average labels get text
                // but no explicit font, so they inherit groupBox5's font set just above.
                case Global.LANGUARE_CHT:
                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox3.Font = Global.myFontCHT_9_75;
                    groupBox2.Font = Global.myFontCHT_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHT_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "直流電壓設定";
                    groupBox1.Text = "通道延遲（秒）";
                    groupBox3.Text = "自動歸零";
                    groupBox2.Text = "輸入阻抗";
                    AutoZeroOnRadioButton.Text = "開";
                    AutoZeroOffRadioButton.Text = "關";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "開啟";
                    AverageCountLabel.Text = "次數";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "視窗";
                    break;

                // Simplified Chinese branch, built exactly like the Traditional one with its own
                // font and strings.
                case Global.LANGUARE_CHS:
                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox3.Font = Global.myFontCHS_9_75;
                    groupBox2.Font = Global.myFontCHS_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHS_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "直流电压设定";
                    groupBox1.Text = "通道延迟（秒）";
                    groupBox3.Text = "自动归零";
                    groupBox2.Text = "输入阻抗";
                    AutoZeroOnRadioButton.Text = "开";
                    AutoZeroOffRadioButton.Text = "关";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "开启";
                    AverageCountLabel.Text = "次数";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "窗口";
                    break;

                // The English branch, which also serves every unrecognised language code.
                case Global.LANGUARE_US:
                default:
                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox3.Font = Global.myFontArial_9_75;
                    groupBox2.Font = Global.myFontArial_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontArial_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    groupBox5.Text = "Average";
                    groupBox4.Text = "DC Voltage Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    groupBox3.Text = "Auto Zero";
                    groupBox2.Text = "Input Resistance";
                    AutoZeroOnRadioButton.Text = "On";
                    AutoZeroOffRadioButton.Text = "Off";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    AverageEnableCheckBox.Text = "Enable";
                    AverageCountLabel.Text = "Count";
                    AverageMethodLabel.Text = "Method";
                    AverageWindowsLabel.Text = "Window";
                    break;
            }

            // The slot number picks which of three parameter tables holds this channel.
            // ScanMeasureMoreRowIndex[index] gives the row inside it. A slot value matching no
            // case leaves the controls at designer defaults and the title at its placeholder text.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case Global.SCAN_SLOT_1:
                    // This second language switch only sets the form font and a title that ends
                    // with the channel's CardNumberStr, for example "Advanced Parameter - CH "
                    // followed by that string.
                    switch (Global.Languare)
                    {
                        case Global.LANGUARE_CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_US:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    // Index 0 is "Auto" and index 1 is "Time". Setting SelectedIndex also raises
                    // DelayTimeModeComboBox_SelectedIndexChanged, which sets the same visibility,
                    // so both places agree.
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
                    // Loaded even in Auto mode. If the user then switches to Time, the box shows
                    // the channel's last stored delay rather than the designer default.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;

                    // The mapping is inverted against the item order: InputR true selects item 1
                    // "Auto", and false selects item 0 "10M". OkButton_Click uses the same mapping
                    // when writing back.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true)
                    {
                        InputRComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        InputRComboBox.SelectedIndex = 0;
                    }
                    // Both radio buttons sit in groupBox3, so checking one clears the other
                    // automatically. That is why only one is set in each branch.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }
                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // The stored count must lie within the control's Minimum of 2 and its Maximum
                    // (the default of 100, since the designer sets none). Any other value makes
                    // the Value setter throw ArgumentOutOfRangeException and Load aborts.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // The stored integers are used directly as item positions. AverageMethod must
                    // be 0 ("Measure") or 1 ("Range"), and AverageWindow must be 0 to 4 ("0.01%"
                    // to "NONE"); a larger value throws ArgumentOutOfRangeException.
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same steps as slot 1, reading ScanSlot2ChannelParameter. Any change to one slot
                // branch must be repeated in all three, and in OkButton_Click.
                case Global.SCAN_SLOT_2:
                    switch (Global.Languare)
                    {
                        case Global.LANGUARE_CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_US:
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

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true)
                    {
                        InputRComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        InputRComboBox.SelectedIndex = 0;
                    }
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }
                    AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same steps again for ScanSlot3ChannelParameter.
                case Global.SCAN_SLOT_3:
                    switch (Global.Languare)
                    {
                        case Global.LANGUARE_CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case Global.LANGUARE_US:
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

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true)
                    {
                        InputRComboBox.SelectedIndex = 1;
                    }
                    else
                    {
                        InputRComboBox.SelectedIndex = 0;
                    }
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }
                    AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
            }
        }
        /// <summary>
        /// Runs both for user selections and for the SelectedIndex assignments in DCVAdvanced_Load
        /// and DefaultButton_Click. The textbox is hidden in Auto mode because its value is only
        /// stored in Time mode. An index of -1 leaves visibility as it was.
        /// </summary>
        void DelayTimeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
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
        /// <summary>
        /// Empty, like the two AutoZero handlers below. These selections have no effect until
        /// OkButton_Click reads the controls.
        /// </summary>
        void InputRComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        void AutoZeroOnRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }
        void AutoZeroOffRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Resets only the controls; no Global value changes. Pressing Cancel afterwards keeps the
        /// channel's stored settings. The defaults are: Auto delay, "10M" input resistance (InputR
        /// false), auto zero on, delay text 0.0002, averaging off, count 3, method "Measure" and
        /// window "0.1%".
        /// </summary>
        void DefaultButton_Click(object sender, EventArgs e)
        {
            // Selecting Auto hides the delay textbox through the SelectedIndexChanged handler. The
            // text is still reset below, so choosing Time afterwards shows 0.0002.
            DelayTimeModeComboBox.SelectedIndex = 0;
            InputRComboBox.SelectedIndex = 0;
            AutoZeroOnRadioButton.Checked = true;
            DelayTimeTextBox.Text = "0.0002";
            AverageEnableCheckBox.Checked = false;
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            // Window index 1 is "0.1%", the second of the five items.
            AverageWindowComboBox.SelectedIndex = 1;
        }
        /// <summary>
        /// Writes every control back into the channel entry chosen by the slot and row indexes. For
        /// the four on/off settings (auto zero, input resistance, delay mode, averaging), it first
        /// compares the stored value with the new one. If the value changes while
        /// ScanMonitorEnableFlag[index] is true and ScanMonitorChannelOffOnceFlag[index] is still
        /// false, it raises the off-once flag. This handler only ever sets that flag and never
        /// clears it. The delay value, average count, method and window are written without raising
        /// it.
        /// </summary>
        void OkButton_Click(object sender, EventArgs e)
        {
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case Global.SCAN_SLOT_1:
                    // Example: stored AutoZeroEnable true, monitor enabled, flag false, user picks
                    // Off. The else branch finds a change, sets the flag to true, then stores
                    // false. Re-saving an unchanged value never raises the flag.
                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    // Item 0 "10M" stores InputR false and item 1 "Auto" stores true, the same
                    // inverted mapping that Load uses. An index of -1 leaves InputR unchanged.
                    if (InputRComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = false;
                    }
                    else if (InputRComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = true;
                    }

                    // Delay mode index 0 stores TrigDelayAuto true and index 1 stores false. The
                    // flag check runs only when the stored mode actually flips.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    // The delay text and its number are stored only when the channel is now in
                    // Time mode. In Auto mode the previously stored TrigDelayStr and TrigDelay are
                    // kept. The string and the double are written together so they stay in step.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        // Parsed with en-US rules, so "." is the decimal point on any system
                        // locale, for example "2E-4" gives 0.0002 and "1,000" gives 1000. Text
                        // that fails this parse is normally replaced by DelayTimeTextBox_Leave
                        // when focus moves to the Ok button. Otherwise a FormatException leaves
                        // this handler partway through.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }
                    // The same change-detection rule as above applies to the averaging switch.
                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // The control shows no decimal places, so the cast keeps the whole count, for
                    // example 3m becomes 3. The method and window are stored as raw item
                    // positions, the same form that Load reads back.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;

                // Slot 2 mirror of the slot 1 branch, with the same flag rules, writing
                // ScanSlot2ChannelParameter.
                case Global.SCAN_SLOT_2:
                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    if (InputRComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = false;
                    }
                    else if (InputRComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = true;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }
                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;

                // Slot 3 mirror, writing ScanSlot3ChannelParameter.
                case Global.SCAN_SLOT_3:
                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    if (InputRComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = false;
                    }
                    else if (InputRComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].InputR = true;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }
                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true && Global.ScanMonitorEnableFlag[index] == true && Global.ScanMonitorChannelOffOnceFlag[index] == false)
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;
            }
        }
        void DelayTimeTextBox_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Empty. The button's DialogResult of Cancel, set in the designer, ends a dialog shown
        /// with ShowDialog, and nothing in Global is written on this path.
        /// </summary>
        void CancelButton_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Drops any typed character other than digits, '.', 'e', 'E', '+', '-' and Backspace by
        /// marking the key handled. It does not check order or count, so "1e.+" can still be typed;
        /// the real parse check happens in DelayTimeTextBox_Leave. Char.IsNumber also accepts
        /// non-ASCII numeric characters.
        /// </summary>
        void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Boolean result = false;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == (char)Keys.Back)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            if (result == false)
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Checks the delay text when focus leaves the box. Valid text longer than 13 characters is
        /// rewritten in fixed scientific form. Invalid text is replaced by the channel's stored
        /// TrigDelayStr, and a warning names the expected formats. It uses the same en-US float
        /// rules as OkButton_Click, so text this handler keeps will parse there too.
        /// </summary>
        void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            Double value = 0;
            try
            {
                String str = DelayTimeTextBox.Text;
                // The length is taken from the text as typed, before parsing, so it counts signs,
                // separators and exponent characters.
                int length = str.Length;

                // Float plus AllowThousands allows a sign, decimal point, exponent and thousands
                // commas. "0.0002", "+2E-04" and "1,000" all parse.
                Boolean InputIsNumber = Double.TryParse(str, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo("en-US"), out value);
                if (InputIsNumber == true)
                {
                    // Example: "0.000123456789012" has 17 characters and becomes "+1.234568E-04".
                    // "+0.123456E+00" is exactly 13 characters and is left as typed. Valid shorter
                    // text, commas included, is also kept unchanged.
                    if (length > 13)
                    {
                        str = value.ToString("+0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                        DelayTimeTextBox.Text = str;
                    }
                }
                else
                {
                    // Restores the last value saved for this channel by OkButton_Click (or loaded
                    // at open), not the text shown when the dialog opened.
                    switch (Global.ScanMeasureMoreSlotIndex[index])
                    {
                        case Global.SCAN_SLOT_1:
                            DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;

                        case Global.SCAN_SLOT_2:
                            DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;

                        case Global.SCAN_SLOT_3:
                            DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                            break;
                    }
                    // The warning is shown after the text is restored, so the box already holds a
                    // valid value while the message is open.
                    switch (Global.Languare)
                    {
                        case Global.LANGUARE_CHT:
                            MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case Global.LANGUARE_CHS:
                            MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case Global.LANGUARE_US:
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception raised inside the try block is shown as an error dialog with the
                // exception's message and a caption in the current language; it does not
                // propagate.
                switch (Global.Languare)
                {
                    case Global.LANGUARE_CHT:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LANGUARE_CHS:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case Global.LANGUARE_US:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }
    }
}
