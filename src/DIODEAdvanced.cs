/*
 * Lets the user view and edit the advanced settings of one scan channel: channel delay mode and
 * time, auto zero, and reading averaging. DIODEAdvanced_Load reads the instrument index from
 * Global, then uses Global.ScanMeasureMoreSlotIndex and Global.ScanMeasureMoreRowIndex to pick one
 * entry from ScanSlot1, ScanSlot2 or ScanSlot3 ChannelParameter and copies it into the controls.
 * OkButton_Click writes the controls back to that same entry and raises
 * ScanMonitorChannelOffOnceFlag for the instrument when some settings change while monitoring is
 * on. The delay text box has its own key filter and leave-time check, and DefaultButton_Click
 * resets only the controls, so nothing reaches Global until Ok is pressed. All captions and
 * messages come in three language variants chosen by Global.Languare.
 */
namespace DAQ_Data_Logger
{
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Text;
    using System.Drawing.Imaging;
    using System.Globalization;
    using NationalInstruments.VisaNS;

    public partial class DIODEAdvanced : Form
    {
        /// <summary>
        /// Instrument index, read from Global.ScanMeasureMoreInstrumentIndex when the form loads.
        /// It is the first index into every Global array used here, so OkButton_Click and
        /// DelayTimeTextBox_Leave use the same instrument as the load, even if Global changes while
        /// the dialog is open.
        /// </summary>
        private int index;

        /// <summary>
        /// Only builds the controls. Stored values are copied into them later, in
        /// DIODEAdvanced_Load, because index has not been read yet at this point.
        /// </summary>
        public DIODEAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the controls back to fixed defaults. It touches no Global data, so Cancel after
        /// Restore Defaults leaves the channel unchanged, and the defaults are saved only when
        /// OkButton_Click runs.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Index 0 is "Auto". Setting it raises DelayTimeModeComboBox_SelectedIndexChanged,
            // which hides the delay text box.
            DelayTimeModeComboBox.SelectedIndex = 0;

            AutoZeroOnRadioButton.Checked = true;

            // The text is reset even though it is hidden in Auto mode, so switching to "Time"
            // shows this value. OkButton_Click ignores the text while the mode stays Auto.
            DelayTimeTextBox.Text = "0.0002";

            AverageEnableCheckBox.Checked = false;
            // 3 is within the control's range, whose Minimum is 2 in InitializeComponent; a value
            // below 2 would make the setter throw.
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            // Index 1 of AverageWindowComboBox is the second item in its list, "0.1%", not the
            // first.
            AverageWindowComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Runs once as the form opens. It fixes the fonts and captions for the current language,
        /// then fills the controls from the selected channel's stored settings.
        /// </summary>
        private void DIODEAdvanced_Load(object sender, EventArgs e)
        {
            // The later array lookups assume this index is in range for
            // Global.ScanMeasureMoreSlotIndex, ScanMeasureMoreRowIndex and the monitor flag
            // arrays. An out-of-range value throws here during load.
            index = Global.ScanMeasureMoreInstrumentIndex;

            MinimizeBox = false;
            MaximizeBox = false;

            // The input controls get the Arial font whatever the language, because they hold
            // numbers and fixed item lists that the language switch below does not translate.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;

            // Language 0, and any value other than 1 or 2, gives English. Each case sets the same
            // controls, so a caption added to one case must be added to the other two, or it keeps
            // the text of the designer or of the last language set.
            switch (Global.Languare)
            {
                case 0:
                default:

                    // AverageEnableCheckBox and the three Average labels get no font of their own
                    // here, so they inherit groupBox5's font, since child controls take their
                    // parent's font unless one is set.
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
                    groupBox4.Text = "DIODE Setting";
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

                // Traditional Chinese captions, using the matching CHT font.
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
                    groupBox4.Text = "二極體設定";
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

                // Simplified Chinese captions, using the matching CHS font.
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
                    groupBox4.Text = "二极管设定";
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
            }

            // The slot number chooses which of the three parameter arrays holds the channel, and
            // the row index chooses the channel within it. For a slot other than 1, 2 or 3 nothing
            // is loaded, and the title set in InitializeComponent stays.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                default:
                    break;

                // Slot 1 reads from Global.ScanSlot1ChannelParameter. Cases 2 and 3 repeat these
                // steps line for line on their own arrays, so any change here must be made three
                // times.
                case 1:
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            // The title joins the localized prefix and the channel's
                            // CardNumberStr, for example "Advanced Parameter - CH " followed by
                            // whatever string that field holds.
                            this.Text = "Advanced Parameter - CH " +
                                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " +
                                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " +
                                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }

                    // Setting SelectedIndex also raises
                    // DelayTimeModeComboBox_SelectedIndexChanged, which sets the same visibility.
                    // The explicit Visible assignments keep the box correct when the index does
                    // not actually change.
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

                    // The stored delay string goes into the box even when the box is hidden in
                    // Auto mode. The user then sees the last manual delay on switching to "Time".
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;

                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum 2 and
                    // the default Maximum of 100. A stored AverageCount of 0 or 1 therefore stops
                    // the load at this line.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // SelectedIndex must be -1 or a valid item index. AverageMethod must be 0
                    // ("Measure") or 1 ("Range"), and AverageWindow on the next line must be 0 to
                    // 4, or the setter throws.
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;

                    break;

                // Same steps as slot 1, applied to Global.ScanSlot2ChannelParameter.
                case 2:
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " +
                                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " +
                                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " +
                                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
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

                // Same steps as slot 1, applied to Global.ScanSlot3ChannelParameter.
                case 3:
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " +
                                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 1:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " +
                                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " +
                                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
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
        /// Copies the controls into the selected channel's entry. The Ok button's DialogResult is
        /// OK, so the form closes after this handler returns. Focus normally leaves the delay text
        /// box before the click is handled, so DelayTimeTextBox_Leave has already checked the delay
        /// text.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Uses the same slot and row lookup as DIODEAdvanced_Load, so the values go back to
            // the entry they came from. Any other slot value saves nothing.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                default:
                    break;

                // Slot 1 writes to Global.ScanSlot1ChannelParameter. Cases 2 and 3 are
                // line-for-line copies on their own arrays.
                case 1:

                    // Each on/off setting follows one pattern. The new value is compared with the
                    // stored one first, because the flag must only be raised when the value really
                    // changes. Only after that is the new value stored.
                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false)
                        {
                            // The flag is set only when monitoring is enabled for this instrument
                            // and the flag is still clear. It is never cleared in this form, so
                            // several changes in one save still leave it simply true.
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    // Index 0 means Auto and 1 means Time. If neither is selected (index -1),
                    // TrigDelayAuto keeps its stored value and no flag is raised.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    // This check reads the value just stored, not the combo box, so the delay
                    // string and number are written only when the channel ends up in manual mode.
                    // In Auto mode, TrigDelayStr and TrigDelay keep their previous values even if
                    // the hidden text was edited.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                    {
                        if (DelayTimeTextBox.Text != null)
                        {
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                            // The en-US culture makes '.' the decimal separator whatever the
                            // system locale, which matches the TryParse in DelayTimeTextBox_Leave.
                            // For example "0.0002" becomes 0.0002 even on a machine that uses a
                            // decimal comma.
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                        }
                    }

                    // Averaging on/off follows the same compare, flag, then store pattern as auto
                    // zero.
                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }

                    // Count, method and window are always overwritten and never raise
                    // ScanMonitorChannelOffOnceFlag, unlike the three on/off settings above. The
                    // same is true for a changed delay time while the mode stays "Time". The
                    // decimal is cast to int; the control holds whole numbers because no decimal
                    // places are set.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;

                // Same steps as slot 1, applied to Global.ScanSlot2ChannelParameter.
                case 2:

                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                    {
                        if (DelayTimeTextBox.Text != null)
                        {
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                        }
                    }

                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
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

                // Same steps as slot 1, applied to Global.ScanSlot3ChannelParameter.
                case 3:

                    if (AutoZeroOnRadioButton.Checked == true)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    if (DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == false)
                    {
                        if (DelayTimeTextBox.Text != null)
                        {
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                        }
                    }

                    if (AverageEnableCheckBox.Checked == true)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == false)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
                            {
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            }
                        }

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable == true)
                        {
                            if ((Global.ScanMonitorEnableFlag[index] == true) & (Global.ScanMonitorChannelOffOnceFlag[index] == false))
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
            }
        }

        /// <summary>
        /// Filters typed characters so that only characters that can appear in a decimal or
        /// exponent number reach the delay box. It does not check their order, so text such as
        /// "1e+-" still gets through and is rejected later by DelayTimeTextBox_Leave. Pasted text
        /// does not pass through this handler.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool l_bolEnable = false;

            // Char.IsNumber accepts any Unicode numeric character, not only '0' to '9'. (char)8 is
            // Backspace, which stays allowed so the user can delete characters.
            if ((Char.IsNumber(e.KeyChar) == true) || (e.KeyChar == '.') ||
                (e.KeyChar == 'e') || (e.KeyChar == 'E') ||
                (e.KeyChar == '+') || (e.KeyChar == '-') ||
                (e.KeyChar == (char)8))
            {
                l_bolEnable = true;
            }
            else
            {
                l_bolEnable = false;
            }

            if (l_bolEnable == false)
            {
                // Setting Handled to true drops the key, so the character never reaches the text
                // box.
                e.Handled = true;
            }
        }

        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double l_dblValue = 0;
            try
            {
                string l_strBuffer = DelayTimeTextBox.Text;
                int l_intBuffer = l_strBuffer.Length;

                // Float allows a leading sign, a decimal point, an exponent and surrounding
                // whitespace. AllowThousands also allows ',' group separators, so "1,000" parses
                // as 1000. The en-US culture makes the result the same on every system locale.
                bool l_bolEnable = Double.TryParse(l_strBuffer, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out l_dblValue);
                if (l_bolEnable == true)
                {
                    // Text longer than 13 characters is rewritten in scientific form with six
                    // decimals. For example "0.000123456789" (14 characters) parses to
                    // 1.23456789E-4 and becomes "+1.234568E-04". Such a positive result with a
                    // two-digit exponent is exactly 13 characters, so it is not shortened again on
                    // the next Leave. Shorter valid text is left exactly as typed.
                    if (l_intBuffer > 13)
                    {
                        l_strBuffer = l_dblValue.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        DelayTimeTextBox.Text = l_strBuffer;
                    }
                }
                else
                {
                    // On failure the box goes back to the stored TrigDelayStr of the current
                    // channel. Empty text also fails TryParse and is restored this way. For a slot
                    // other than 1 to 3 the invalid text stays in the box.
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

                    // The warning is shown after the text has been restored, in the language
                    // chosen by Global.Languare. Any value other than 1 or 2 gives the English
                    // message.
                    switch (Global.Languare)
                    {
                        case 0:
                        default:
                            MessageBox.Show("The input is not a valid value\n" +
                                            "Format : +0.123456 ; +0.123456E+00",
                                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 1:
                            MessageBox.Show("輸入值無效\n" +
                                            "格式 : +0.123456 ; +0.123456E+00",
                                            "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:
                            MessageBox.Show("输入值无效\n" +
                                            "格式 : +0.123456 ; +0.123456E+00",
                                            "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block ends up here. Its message is shown with a
                // localized caption, and the text box keeps whatever it held at that point.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the delay time box only in "Time" mode. It runs both on user selection and when
        /// code sets SelectedIndex, as in DIODEAdvanced_Load and DefaultButton_Click.
        /// </summary>
        private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1, with nothing selected, matches neither branch and leaves the box's
            // visibility unchanged.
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
