/*
 * Edits the advanced DC current settings of one scan channel: the channel delay mode and value,
 * auto zero, and averaging (enable, count, method and window). On Load it reads the instrument
 * index from Global and sets fonts and captions from Global.Languare. It then picks one of three
 * per-slot channel-parameter arrays by Global.ScanMeasureMoreSlotIndex and fills the controls from
 * the element at that instrument index and Global.ScanMeasureMoreRowIndex. The delay box is
 * filtered per keystroke and checked as a whole number when focus leaves it. OK writes the
 * controls back into the same element and sets Global.ScanMonitorChannelOffOnceFlag when a
 * monitored channel's on/off settings change; Cancel writes nothing back.
 */
namespace DAQ_Data_Logger
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using System.IO.Ports;

    /// <summary>
    /// Public class for DCIAdvanced dialog box.
    /// </summary>
    public class DCIAdvanced : Form
    {
        /// <summary>
        /// Instrument index captured once in DCIAdvanced_Load; every handler uses it to index the
        /// Global arrays. It stays 0 until Load runs, so the handlers depend on Load having run
        /// first.
        /// </summary>
        int index;

        /// <summary>
        /// Stays null in the shown code, so Dispose skips the container and only the base form
        /// disposes the controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DelayTimeTextBox;
        /// <summary>
        /// Item 0 ("Auto") maps to TrigDelayAuto == true and item 1 ("Time") to false;
        /// OkButton_Click and the SelectedIndexChanged handler both rely on this item order.
        /// </summary>
        private System.Windows.Forms.ComboBox DelayTimeModeComboBox;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Both auto zero radio buttons sit in groupBox3, so checking one unchecks the other.
        /// OkButton_Click reads only the On button and treats anything else as off.
        /// </summary>
        private System.Windows.Forms.RadioButton AutoZeroOffRadioButton;
        private System.Windows.Forms.RadioButton AutoZeroOnRadioButton;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Minimum is 2 and Maximum is left at the NumericUpDown default of 100, so stored
        /// AverageCount values must lie in 2..100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown AverageCountNumericUpDown;
        /// <summary>
        /// SelectedIndex is stored as AverageWindow: 0 = "0.01%", 1 = "0.1%", 2 = "1%", 3 = "10%",
        /// 4 = "NONE".
        /// </summary>
        private System.Windows.Forms.ComboBox AverageWindowComboBox;
        private System.Windows.Forms.Label AverageWindowsLabel;
        /// <summary>
        /// SelectedIndex is stored as AverageMethod: 0 = "Measure", 1 = "Range".
        /// </summary>
        private System.Windows.Forms.ComboBox AverageMethodComboBox;
        private System.Windows.Forms.Label AverageMethodLabel;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.CheckBox AverageEnableCheckBox;

        /// <summary>
        /// Constructor of DCIAdvanced dialog box.
        /// </summary>
        public DCIAdvanced()
        {
            // Only builds the controls. Values from Global are read in DCIAdvanced_Load, so the
            // caller must set ScanMeasureMoreInstrumentIndex, ScanMeasureMoreSlotIndex and
            // ScanMeasureMoreRowIndex before the form is first shown.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the dialog is first shown. It applies language fonts and captions, then copies
        /// one channel's stored parameters into the controls. Writing back happens only in
        /// OkButton_Click.
        /// </summary>
        private void DCIAdvanced_Load(object sender, EventArgs e)
        {
            // Read once here; any later change to the global while the dialog is open does not
            // retarget the handlers.
            index = Global.ScanMeasureMoreInstrumentIndex;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // The value-entry controls keep Arial in every language; only captions, buttons and
            // group titles switch font below.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;

            // Case 1 uses the CHT fonts and captions and case 2 the CHS ones. Any other value,
            // including 0, falls to Arial with English captions.
            switch (Global.Languare)
            {
                case 1:
                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox3.Font = Global.myFontCHT_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHT_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    groupBox5.Text = "平均";
                    groupBox4.Text = "直流電流設定";
                    groupBox1.Text = "通道延遲（秒）";
                    groupBox3.Text = "自動歸零";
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
                case 2:
                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox3.Font = Global.myFontCHS_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHS_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;
                    groupBox5.Text = "平均";
                    groupBox4.Text = "直流电流设定";
                    groupBox1.Text = "通道延迟（秒）";
                    groupBox3.Text = "自动归零";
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
                case 0:
                default:
                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox3.Font = Global.myFontArial_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontArial_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;
                    groupBox5.Text = "Average";
                    groupBox4.Text = "DC Current Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    groupBox3.Text = "Auto Zero";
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

            // Slots 1, 2 and 3 select ScanSlot1/2/3ChannelParameter. Each is indexed [instrument,
            // row], with the row taken from ScanMeasureMoreRowIndex[index]. Any other slot value
            // matches no case, so the controls keep their designer defaults: delay text "0.0002",
            // count 3, and both averaging combos with no selection.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:

                    switch (Global.Languare)
                    {
                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            // The window title replaces the designer placeholder with the
                            // channel's CardNumberStr, in the same language as the captions.
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    // Setting SelectedIndex also fires DelayTimeModeComboBox_SelectedIndexChanged.
                    // Visibility is set here as well, so the box matches the mode even if that
                    // event does not change anything.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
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
                    // shows the last manual value.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    // Exactly one radio button is checked, which keeps OkButton_Click's On/Off
                    // test in step with the stored flag.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }
                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // Assigning a value outside the control's range (2..100) throws
                    // ArgumentOutOfRangeException, so the stored count must already lie inside it.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // The stored indexes must be -1 or valid item positions (0..1 for method, 0..4
                    // for window), or the SelectedIndex assignment throws.
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Same steps as slot 1, reading ScanSlot2ChannelParameter.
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
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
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
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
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
                // Same steps as slot 1, reading ScanSlot3ChannelParameter.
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
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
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
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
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
        /// Resets only the controls to fixed defaults: Auto delay, auto zero on, delay text
        /// "0.0002", averaging off, count 3, method 0 ("Measure") and window 1 ("0.1%"). Nothing
        /// reaches Global until OK is clicked.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Changing the index to 0 fires the SelectedIndexChanged handler, which hides the
            // delay box.
            DelayTimeModeComboBox.SelectedIndex = 0;
            AutoZeroOnRadioButton.Checked = true;
            DelayTimeTextBox.Text = "0.0002";
            AverageEnableCheckBox.Checked = false;
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            AverageWindowComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs before the dialog closes, because the designer gives OkButton DialogResult.OK. It
        /// writes each control back into the same array element that Load read, choosing the
        /// element from the slot and row stored in Global.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // A slot value other than 1, 2 or 3 matches no case, so OK closes without storing
            // anything.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // The same pattern repeats for auto zero, delay mode and average enable. If
                    // the new value differs from the stored one, ScanMonitorEnableFlag[index] is
                    // true and the once-flag is still false, the once-flag is set to true; then
                    // the value is stored. Changes to the delay value, count, method or window are
                    // stored without touching the flag. Example: stored AutoZeroEnable false,
                    // monitor enabled, flag false, user picks On, so the flag becomes true and
                    // AutoZeroEnable becomes true.
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        // Mirror of the On case: the flag is raised only when turning a stored
                        // true off.
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    // Index 0 means Auto. Index 1 means Time. A SelectedIndex of -1 matches
                    // neither branch, leaving TrigDelayAuto unchanged.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    // Checked after the mode is stored, so the delay text is saved only when the
                    // channel ends up in Time mode. In Auto mode TrigDelayStr and TrigDelay keep
                    // their previous values.
                    if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && DelayTimeTextBox.Text != null)
                    {
                        // The string is kept exactly as shown in the box so Load can redisplay it;
                        // TrigDelay holds its parsed number.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        // double.Parse throws on text it cannot read, such as an empty box. Focus
                        // moving to the OK button first raises DelayTimeTextBox_Leave, which puts
                        // the stored string back in place of unreadable text.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = double.Parse(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }
                    if (AverageEnableCheckBox.Checked)
                    {
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // The control's value has no decimal places by default, so the cast to int
                    // keeps the whole number, e.g. 3.0m becomes 3.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    // The combo positions are stored directly as ints. Reordering the designer
                    // items would change what stored values mean.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;
                // Same steps as slot 1, writing ScanSlot2ChannelParameter.
                case 2:
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = double.Parse(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }
                    if (AverageEnableCheckBox.Checked)
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;
                // Same steps as slot 1, writing ScanSlot3ChannelParameter.
                case 3:
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false) && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = double.Parse(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }
                    if (AverageEnableCheckBox.Checked)
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true) && (Global.ScanMonitorEnableFlag[index] == true) && (Global.ScanMonitorChannelOffOnceFlag[index] == false))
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

        /// <summary>
        /// Shows the delay box only in Time mode. A SelectedIndex of -1 leaves its visibility as it
        /// was.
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
        #region
        /// <summary>
        /// Per-keystroke filter for the delay box. Digits, '.', 'e', 'E', '+', '-' and backspace
        /// ((char)8) pass; any other character is dropped by setting Handled. Characters are judged
        /// one at a time, so a sequence such as "1e+-." still gets through. Pasted text does not
        /// pass through KeyPress either, so DelayTimeTextBox_Leave does the full check.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool Flag = false;
            // char.IsNumber also accepts non-ASCII numeric characters, not only '0'..'9'.
            if (char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || e.KeyChar == 'E' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == (char)8)
            {
                Flag = true;
            }
            else
            {
                Flag = false;
            }
            if (!Flag)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates the whole delay text when focus leaves the box. A long valid number is
        /// reformatted to scientific notation. Unreadable text is replaced by the stored
        /// TrigDelayStr of the current channel, with a localized warning.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double Cop;
            try
            {
                string Buffer;
                Buffer = DelayTimeTextBox.Text;
                // The length is taken from the text as typed, before parsing, and decides whether
                // to reformat.
                int length = Buffer.Length;
                // TryParse uses the en-US culture and styles, like the parse in OkButton_Click.
                if (double.TryParse(Buffer, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out Cop))
                {
                    // Only texts longer than 13 characters are rewritten; shorter valid text stays
                    // exactly as typed. Example: "0.000200000000" (14 characters) parses to 0.0002
                    // and becomes "+2.000000E-04". That result is 13 characters, so leaving the
                    // box again does not change it.
                    if (length > 13)
                    {
                        // In this custom format the leading '+' is a literal, six digits follow
                        // the point, and "E+00" always prints the exponent sign with at least two
                        // digits.
                        Buffer = Cop.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        DelayTimeTextBox.Text = Buffer;
                    }
                }
                else
                {
                    // Restores the last saved string for the channel chosen in Load. A slot value
                    // other than 1..3 leaves the invalid text in the box but still shows the
                    // warning.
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
                    // The warning text and title follow Global.Languare, with the same 1/2/other
                    // cases used for the captions.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 2:
                            MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the block is shown in an error box titled per language
                // instead of being passed on; the text box keeps whatever text it had when the
                // exception occurred.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Intentionally empty: the designer gives CancelButton DialogResult.Cancel, so a click
        /// closes the dialog and nothing is copied back to Global.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose (disposing true); the
            // base call then releases the form and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style construction of the controls and their layout. Several values here form
        /// part of the data contract: the order of items in the Mode, Method and Window combos maps
        /// to the ints stored in Global, and the count Minimum is 2 with a default Value of 3. It
        /// also sets the delay box's initial "0.0002" and the OK/Cancel DialogResult values that
        /// close the dialog. It wires the Load, Click, KeyPress, Leave and SelectedIndexChanged
        /// handlers above; the "XXX" title is replaced in DCIAdvanced_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.AverageCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AverageWindowComboBox = new System.Windows.Forms.ComboBox();
            this.AverageWindowsLabel = new System.Windows.Forms.Label();
            this.AverageMethodComboBox = new System.Windows.Forms.ComboBox();
            this.AverageMethodLabel = new System.Windows.Forms.Label();
            this.AverageCountLabel = new System.Windows.Forms.Label();
            this.AverageEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DelayTimeTextBox = new System.Windows.Forms.TextBox();
            this.DelayTimeModeComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AutoZeroOffRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoZeroOnRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(247, 300);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 12;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(166, 300);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 11;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Location = new System.Drawing.Point(12, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 284);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "DCI Setting";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.AverageCountNumericUpDown);
            this.groupBox5.Controls.Add(this.AverageWindowComboBox);
            this.groupBox5.Controls.Add(this.AverageWindowsLabel);
            this.groupBox5.Controls.Add(this.AverageMethodComboBox);
            this.groupBox5.Controls.Add(this.AverageMethodLabel);
            this.groupBox5.Controls.Add(this.AverageCountLabel);
            this.groupBox5.Controls.Add(this.AverageEnableCheckBox);
            this.groupBox5.Location = new System.Drawing.Point(7, 155);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(298, 78);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Average";
            // 
            // AverageCountNumericUpDown
            // 
            this.AverageCountNumericUpDown.Location = new System.Drawing.Point(54, 47);
            this.AverageCountNumericUpDown.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.AverageCountNumericUpDown.Name = "AverageCountNumericUpDown";
            this.AverageCountNumericUpDown.Size = new System.Drawing.Size(58, 22);
            this.AverageCountNumericUpDown.TabIndex = 7;
            this.AverageCountNumericUpDown.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // AverageWindowComboBox
            // 
            this.AverageWindowComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AverageWindowComboBox.FormattingEnabled = true;
            this.AverageWindowComboBox.Items.AddRange(new object[] {
            "0.01%",
            "0.1%",
            "1%",
            "10%",
            "NONE"});
            this.AverageWindowComboBox.Location = new System.Drawing.Point(200, 46);
            this.AverageWindowComboBox.Name = "AverageWindowComboBox";
            this.AverageWindowComboBox.Size = new System.Drawing.Size(92, 24);
            this.AverageWindowComboBox.TabIndex = 6;
            // 
            // AverageWindowsLabel
            // 
            this.AverageWindowsLabel.AutoSize = true;
            this.AverageWindowsLabel.Location = new System.Drawing.Point(146, 49);
            this.AverageWindowsLabel.Name = "AverageWindowsLabel";
            this.AverageWindowsLabel.Size = new System.Drawing.Size(54, 16);
            this.AverageWindowsLabel.TabIndex = 5;
            this.AverageWindowsLabel.Text = "Window";
            // 
            // AverageMethodComboBox
            // 
            this.AverageMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AverageMethodComboBox.FormattingEnabled = true;
            this.AverageMethodComboBox.Items.AddRange(new object[] {
            "Measure",
            "Range"});
            this.AverageMethodComboBox.Location = new System.Drawing.Point(200, 15);
            this.AverageMethodComboBox.Name = "AverageMethodComboBox";
            this.AverageMethodComboBox.Size = new System.Drawing.Size(92, 24);
            this.AverageMethodComboBox.TabIndex = 4;
            // 
            // AverageMethodLabel
            // 
            this.AverageMethodLabel.AutoSize = true;
            this.AverageMethodLabel.Location = new System.Drawing.Point(148, 18);
            this.AverageMethodLabel.Name = "AverageMethodLabel";
            this.AverageMethodLabel.Size = new System.Drawing.Size(51, 16);
            this.AverageMethodLabel.TabIndex = 3;
            this.AverageMethodLabel.Text = "Method";
            // 
            // AverageCountLabel
            // 
            this.AverageCountLabel.AutoSize = true;
            this.AverageCountLabel.Location = new System.Drawing.Point(6, 49);
            this.AverageCountLabel.Name = "AverageCountLabel";
            this.AverageCountLabel.Size = new System.Drawing.Size(42, 16);
            this.AverageCountLabel.TabIndex = 2;
            this.AverageCountLabel.Text = "Count";
            // 
            // AverageEnableCheckBox
            // 
            this.AverageEnableCheckBox.AutoSize = true;
            this.AverageEnableCheckBox.Location = new System.Drawing.Point(7, 21);
            this.AverageEnableCheckBox.Name = "AverageEnableCheckBox";
            this.AverageEnableCheckBox.Size = new System.Drawing.Size(67, 20);
            this.AverageEnableCheckBox.TabIndex = 0;
            this.AverageEnableCheckBox.Text = "Enable";
            this.AverageEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DelayTimeTextBox);
            this.groupBox1.Controls.Add(this.DelayTimeModeComboBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 22);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(298, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel Delay (Seconds)";
            // 
            // DelayTimeTextBox
            // 
            this.DelayTimeTextBox.Location = new System.Drawing.Point(151, 23);
            this.DelayTimeTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DelayTimeTextBox.Name = "DelayTimeTextBox";
            this.DelayTimeTextBox.Size = new System.Drawing.Size(120, 22);
            this.DelayTimeTextBox.TabIndex = 2;
            this.DelayTimeTextBox.Text = "0.0002";
            this.DelayTimeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DelayTimeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DelayTimeTextBox_KeyPress);
            this.DelayTimeTextBox.Leave += new System.EventHandler(this.DelayTimeTextBox_Leave);
            // 
            // DelayTimeModeComboBox
            // 
            this.DelayTimeModeComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "Auto",
            "Time"});
            this.DelayTimeModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DelayTimeModeComboBox.FormattingEnabled = true;
            this.DelayTimeModeComboBox.Items.AddRange(new object[] {
            "Auto",
            "Time"});
            this.DelayTimeModeComboBox.Location = new System.Drawing.Point(6, 23);
            this.DelayTimeModeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DelayTimeModeComboBox.Name = "DelayTimeModeComboBox";
            this.DelayTimeModeComboBox.Size = new System.Drawing.Size(108, 24);
            this.DelayTimeModeComboBox.TabIndex = 1;
            this.DelayTimeModeComboBox.SelectedIndexChanged += new System.EventHandler(this.DelayTimeModeComboBox_SelectedIndexChanged);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(182, 239);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AutoZeroOffRadioButton);
            this.groupBox3.Controls.Add(this.AutoZeroOnRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(7, 89);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Zero";
            // 
            // AutoZeroOffRadioButton
            // 
            this.AutoZeroOffRadioButton.Location = new System.Drawing.Point(106, 22);
            this.AutoZeroOffRadioButton.Name = "AutoZeroOffRadioButton";
            this.AutoZeroOffRadioButton.Size = new System.Drawing.Size(42, 20);
            this.AutoZeroOffRadioButton.TabIndex = 1;
            this.AutoZeroOffRadioButton.TabStop = true;
            this.AutoZeroOffRadioButton.Text = "Off";
            this.AutoZeroOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoZeroOnRadioButton
            // 
            this.AutoZeroOnRadioButton.Location = new System.Drawing.Point(7, 22);
            this.AutoZeroOnRadioButton.Name = "AutoZeroOnRadioButton";
            this.AutoZeroOnRadioButton.Size = new System.Drawing.Size(43, 20);
            this.AutoZeroOnRadioButton.TabIndex = 0;
            this.AutoZeroOnRadioButton.TabStop = true;
            this.AutoZeroOnRadioButton.Text = "On";
            this.AutoZeroOnRadioButton.UseVisualStyleBackColor = true;
            // 
            // DCIAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 339);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DCIAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.DCIAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
