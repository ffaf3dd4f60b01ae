/*
 * A modal WinForms dialog that edits the advanced settings of one scan channel: a channel delay
 * that is either automatic or a typed number of seconds, plus averaging with an on/off switch,
 * count, method and window. On Load it reads the instrument from
 * Global.ScanMeasureMoreInstrumentIndex, the slot from Global.ScanMeasureMoreSlotIndex and the row
 * from Global.ScanMeasureMoreRowIndex. It then copies that channel's entry in the matching slot 1,
 * 2 or 3 parameter array into the controls. Ok writes the controls back into the same entry. If
 * monitoring is running and the delay mode or the averaging switch changed, Ok also raises the
 * channel-off-once flag. Restore Defaults, the mode combo box and the delay text box's key and
 * focus handlers only change controls until Ok is pressed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// The form's DialogResult comes from the designer setup: Ok returns OK after its click handler
    /// has written the settings, and Cancel returns Cancel without any handler, so cancelling
    /// leaves the global channel parameters untouched.
    /// </summary>
    public class ACIAdvanced : Form
    {
        /// <summary>
        /// Instrument index copied once on Load and used by every later handler to index the
        /// per-instrument Global arrays. The row index, by contrast, is read again from
        /// Global.ScanMeasureMoreRowIndex on each access.
        /// </summary>
        private int index;
        /// <summary>
        /// Designer component container, released in Dispose; it stays null unless the designer
        /// adds non-control components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button CancelButton;
        private Button OkButton;
        private GroupBox groupBox4;
        private GroupBox groupBox1;
        private TextBox DelayTimeTextBox;
        private ComboBox DelayTimeModeComboBox;
        private Button DefaultButton;
        private GroupBox groupBox5;
        private NumericUpDown AverageCountNumericUpDown;
        private ComboBox AverageWindowComboBox;
        private Label AverageWindowsLabel;
        private ComboBox AverageMethodComboBox;
        private Label AverageMethodLabel;
        private Label AverageCountLabel;
        private CheckBox AverageEnableCheckBox;

        public ACIAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown. It localizes captions and fonts for
        /// Global.Languare (1 traditional Chinese, 2 simplified Chinese, anything else English),
        /// then fills the controls from the channel parameters of the selected slot and row.
        /// </summary>
        private void ACIAdvanced_Load(object sender, EventArgs e)
        {
            // Must run before any other handler touches the Global arrays, because all of them
            // index by this copy.
            index = Global.ScanMeasureMoreInstrumentIndex;

            // The numeric entry controls get Arial in every language, so typed values such as
            // +1.234567E+00 look the same whatever font the captions use.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;

            // Only captions and the fonts of the group boxes and buttons are switched here. The
            // window title and the form font depend on the slot and are set further down.
            switch (Global.Languare)
            {
                case 1: // CHT
                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    AverageEnableCheckBox.Font = Global.myFontCHT_9_75;
                    AverageCountLabel.Font = Global.myFontCHT_9_75;
                    AverageMethodLabel.Font = Global.myFontCHT_9_75;
                    AverageWindowsLabel.Font = Global.myFontCHT_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "交流電流設定";
                    groupBox1.Text = "通道延遲（秒）";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "開啟";
                    AverageCountLabel.Text = "次數";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "視窗";
                    break;
                case 2: // CHS
                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "交流电流设定";
                    groupBox1.Text = "通道延迟（秒）";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "开启";
                    AverageCountLabel.Text = "次数";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "窗口";
                    break;
                default: // ENU
                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    groupBox5.Text = "Average";
                    groupBox4.Text = "AC Current Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    AverageEnableCheckBox.Text = "Enable";
                    AverageCountLabel.Text = "Count";
                    AverageMethodLabel.Text = "Method";
                    AverageWindowsLabel.Text = "Window";
                    break;
            }

            // Removes the minimize and maximize buttons so the dialog keeps its fixed layout.
            MinimizeBox = false;
            MaximizeBox = false;

            // A font set directly on a control is not replaced when the form's own Font changes in
            // the slot switch below, so these two controls stay Arial.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;

            // Slot 1, 2 or 3 selects which of three parallel parameter arrays holds this channel.
            // For any other value no branch runs, and the controls keep the values set by
            // InitializeComponent.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case 1:
                            Font = Global.myFontCHT_9_75;
                            // The title ends with the channel's CardNumberStr, so the user can see
                            // which channel is being edited.
                            Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                            Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    // Combo index 0 means automatic delay and index 1 means a fixed time. The text
                    // box is shown only for a fixed time, the same rule
                    // DelayTimeModeComboBox_SelectedIndexChanged applies later.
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

                    // The stored delay string is loaded even in automatic mode, so switching to
                    // Time shows the last fixed value.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // Assigning Value outside the control's range throws
                    // ArgumentOutOfRangeException. The stored AverageCount must therefore lie
                    // between the designer Minimum of 2 and the default Maximum of 100.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // Stored method and window values are used directly as list positions: method
                    // 0 to 1 (Measure, Range), window 0 to 4 (0.01%, 0.1%, 1%, 10%, NONE).
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same steps as slot 1, applied to the slot 2 parameter array.
                case 2:
                    switch (Global.Languare)
                    {
                        case 1:
                            Font = Global.myFontCHT_9_75;
                            Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                            Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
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
                    AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same steps as slot 1, applied to the slot 3 parameter array.
                case 3:
                    switch (Global.Languare)
                    {
                        case 1:
                            Font = Global.myFontCHT_9_75;
                            Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                            Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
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
                    AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
            }
        }

        /// <summary>
        /// Copies the dialog's controls back into the channel entry picked by slot, instrument and
        /// row. The form then closes with DialogResult.OK through the button's designer setting.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // An unknown slot value falls to default and nothing is stored.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // A mode index other than 0 or 1, such as -1 when nothing is selected, leaves
                    // TrigDelayAuto as it was.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        // The flag is raised only when the mode actually changes from the stored
                        // value and monitoring is enabled for this instrument. It is never cleared
                        // here, so once set it stays true until other code resets it.
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    // The delay value is stored only for the fixed-time mode, and it is tested
                    // after TrigDelayAuto has been updated above. Choosing Auto keeps the previous
                    // TrigDelayStr and TrigDelay.
                    if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (DelayTimeTextBox.Text != null))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        // Both the raw text and its parsed number are kept. Parsing uses en-US, so
                        // '.' is the decimal separator; for example "2.5E-3" gives TrigDelay
                        // 0.0025 and TrigDelayStr "2.5E-3".
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    // Like the delay mode, only a change of the averaging switch against the
                    // stored value raises the monitor flag.
                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }

                    // Count, method and window are always overwritten, but changing them never
                    // raises the monitor flag. The decimal Value is truncated to int, which is
                    // exact because the control holds whole numbers.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;

                // Same steps as slot 1, writing into the slot 2 parameter array.
                case 2:
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (DelayTimeTextBox.Text != null))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }

                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;

                // Same steps as slot 1, writing into the slot 3 parameter array.
                case 3:
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (DelayTimeTextBox.Text != null))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable)
                        {
                            if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }

                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Resets only the controls. The global parameters keep their values unless Ok is pressed
        /// afterwards.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Selecting index 0 hides the delay text box through the SelectedIndexChanged handler.
            // If index 0 was already selected, the event does not fire, but the box is already
            // hidden then.
            DelayTimeModeComboBox.SelectedIndex = 0;
            // The default fixed delay is kept in the text box so it is ready if the user switches
            // to Time.
            DelayTimeTextBox.Text = "0.0002";
            AverageEnableCheckBox.Checked = false;
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            // Method index 0 is Measure and window index 1 is 0.1%.
            AverageWindowComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Keeps the delay text box visible only while the Time entry (index 1) is selected. An
        /// index of -1 changes nothing.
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

        /// <summary>
        /// Filters typed characters so only those that can appear in a decimal or exponent number
        /// reach the text box. Setting Handled to true discards the key.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isOk = false;
            // 0x08 is the backspace character. It is allowed so the user can still delete text.
            if (char.IsNumber(e.KeyChar) ||
                e.KeyChar == '.' ||
                e.KeyChar == 'e' ||
                e.KeyChar == 'E' ||
                e.KeyChar == '+' ||
                e.KeyChar == '-' ||
                e.KeyChar == (char)0x08)
            {
                isOk = true;
            }
            else
            {
                isOk = false;
            }

            // Characters outside the allowed set are dropped. Any full-value check is left to the
            // Leave handler.
            if (!isOk)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the delay text when focus leaves the box. A valid number that is too long is
        /// rewritten in scientific notation. An unparsable entry is replaced by the stored
        /// TrigDelayStr of the current channel, and a localized warning is shown.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double data = 0.0;
            try
            {
                string tmpStr = DelayTimeTextBox.Text;
                // This local holds the text length and hides the field of the same name, so the
                // Global lookups below must use this.index.
                int index = tmpStr.Length;

                // TryParse parses with the en-US culture, matching the conversion done on Ok.
                if (double.TryParse(tmpStr, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out data))
                {
                    // Thirteen characters is the width of the format below, for example
                    // +1.234567E+00. Anything longer, such as "0.000200000000" (14 characters),
                    // becomes "+2.000000E-04". Shorter valid text is left exactly as typed.
                    if (index > 13)
                    {
                        tmpStr = data.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        DelayTimeTextBox.Text = tmpStr;
                    }
                }
                else
                {
                    // An empty or unparsable entry falls back to the last stored string of the
                    // current slot and row. No branch runs for a slot outside 1 to 3, and the text
                    // stays as typed.
                    switch (Global.ScanMeasureMoreSlotIndex[this.index])
                    {
                        case 1:
                            DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr;
                            break;
                        case 2:
                            DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr;
                            break;
                        case 3:
                            DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr;
                            break;
                    }

                    // The warning shows the accepted forms, a plain decimal or a mantissa with
                    // exponent, in the user's language.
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
            catch (Exception err)
            {
                // Any exception raised while checking or restoring the text is reported with its
                // message in an error box, and the text box keeps whatever it held at that point.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Standard designer cleanup: components is disposed only on an explicit Dispose call, then
        /// the base Form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It creates the controls, gives the Ok and Cancel buttons
        /// their DialogResult values, fills the combo box lists whose positions Load and Ok use as
        /// stored values, sets the averaging count minimum of 2, and wires the Load, click,
        /// KeyPress, Leave and SelectedIndexChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DelayTimeTextBox = new System.Windows.Forms.TextBox();
            this.DelayTimeModeComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.AverageCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AverageWindowComboBox = new System.Windows.Forms.ComboBox();
            this.AverageWindowsLabel = new System.Windows.Forms.Label();
            this.AverageMethodComboBox = new System.Windows.Forms.ComboBox();
            this.AverageMethodLabel = new System.Windows.Forms.Label();
            this.AverageCountLabel = new System.Windows.Forms.Label();
            this.AverageEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(249, 278);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 11;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(168, 278);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 10;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(11, 10);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(310, 261);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ACI Voltage Setting";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DelayTimeTextBox);
            this.groupBox1.Controls.Add(this.DelayTimeModeComboBox);
            this.groupBox1.Location = new System.Drawing.Point(6, 24);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox1.Size = new System.Drawing.Size(298, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel Delay (Seconds)";
            // 
            // DelayTimeTextBox
            // 
            this.DelayTimeTextBox.Location = new System.Drawing.Point(151, 23);
            this.DelayTimeTextBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DelayTimeTextBox.Name = "DelayTimeTextBox";
            this.DelayTimeTextBox.Size = new System.Drawing.Size(120, 22);
            this.DelayTimeTextBox.TabIndex = 2;
            this.DelayTimeTextBox.Text = "+1.234567E+00";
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
            this.DelayTimeModeComboBox.Location = new System.Drawing.Point(6, 22);
            this.DelayTimeModeComboBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DelayTimeModeComboBox.Name = "DelayTimeModeComboBox";
            this.DelayTimeModeComboBox.Size = new System.Drawing.Size(108, 24);
            this.DelayTimeModeComboBox.TabIndex = 1;
            this.DelayTimeModeComboBox.SelectedIndexChanged += new System.EventHandler(this.DelayTimeModeComboBox_SelectedIndexChanged);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(182, 223);
            this.DefaultButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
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
            this.groupBox5.Location = new System.Drawing.Point(6, 91);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(298, 78);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Average";
            // 
            // AverageCountNumericUpDown
            // 
            this.AverageCountNumericUpDown.Location = new System.Drawing.Point(54, 47);
            this.AverageCountNumericUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.AverageCountNumericUpDown.Name = "AverageCountNumericUpDown";
            this.AverageCountNumericUpDown.Size = new System.Drawing.Size(58, 22);
            this.AverageCountNumericUpDown.TabIndex = 7;
            this.AverageCountNumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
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
            // ACIAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 311);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ACIAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.ACIAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
