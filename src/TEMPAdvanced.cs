/*
 * Lets the user edit the advanced temperature settings of one scan channel in a modal dialog. Load
 * reads the instrument index and uses its slot (1 to 3) and row to pick one entry of
 * Global.ScanSlot1, 2 or 3 ChannelParameter. It fills the controls from that entry and localizes
 * their text by Global.Languare. The probe list drives the type list through
 * ProbecomboBox_SelectedIndexChanged, and ProbeTempType turns a probe list position into a stored
 * TempType; card model 5 offers only two probes, stored as TempType 1 and 3. Ok writes the
 * controls back into the same entry and raises Global.ScanMonitorChannelOffOnceFlag when
 * monitoring is on and a checked setting changes. Cancel saves no control values, but Load itself
 * can rewrite TempType for card models 3 and 5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class TEMPAdvanced : Form
    {
        /// <summary>
        /// Instrument index, copied from Global.ScanMeasureMoreInstrumentIndex in Load. It is the
        /// first index into every Global array this form reads or writes, and it picks the slot and
        /// row through ScanMeasureMoreSlotIndex and ScanMeasureMoreRowIndex. Its value is 0 until
        /// Load runs.
        /// </summary>
        private int index;
        /// <summary>
        /// Builds the controls only and reads no channel data. The instrument index is not known
        /// until Load, and every handler that touches Global arrays depends on it.
        /// </summary>
        public TEMPAdvanced()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Rebuilds the type list whenever the probe selection changes, including each time Load or
        /// Restore Defaults sets ProbecomboBox.SelectedIndex. It derives a TempType with the same
        /// mapping as ProbeTempType. It then fills TypecomboBox with that probe family's names and
        /// selects a fixed default entry, not the stored type. Load rebuilds the list again right
        /// after selecting the probe, which is how the saved type comes back.
        /// </summary>
        private void ProbecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays 0 when the slot index is not 1, 2 or 3, so an unknown slot gets the
            // thermocouple list.
            int type_index = 0;
            TypecomboBox.Items.Clear();
            // The slot number only decides which card model array is checked. The three cases are
            // otherwise identical.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // On a card of model 5 the probe list has two entries, so its position differs
                    // from TempType: position 0 means 1 and position 1 means 3. For example,
                    // picking the second entry gives type_index 3 and the thermistor list. On
                    // other models the position is used directly.
                    if (Global.ScanSlot1CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            type_index = 1;
                        else
                            type_index = 3;
                    }
                    else
                        type_index = ProbecomboBox.SelectedIndex;
                    break;
                case 2:
                    // Slot 2 applies the model 5 mapping using Global.ScanSlot2CardModel.
                    if (Global.ScanSlot2CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            type_index = 1;
                        else
                            type_index = 3;
                    }
                    else
                        type_index = ProbecomboBox.SelectedIndex;
                    break;
                case 3:
                    // Slot 3 applies the model 5 mapping using Global.ScanSlot3CardModel.
                    if (Global.ScanSlot3CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            type_index = 1;
                        else
                            type_index = 3;
                    }
                    else
                        type_index = ProbecomboBox.SelectedIndex;
                    break;
            }

            // type_index follows the five-entry probe list: 0 is thermocouple, 1 and 2 are RTD, 3
            // and 4 are thermistor. Any other value goes to the NONE list, for example -1 when
            // nothing is selected on a card other than model 5.
            switch (type_index)
            {
                case 0:
                    // Thermocouple letters in list order. The stored SensorType is a position in
                    // this list (0 for J up to 7 for E), so reordering these entries would change
                    // what saved values mean.
                    TypecomboBox.Items.Add("J");
                    TypecomboBox.Items.Add("K");
                    TypecomboBox.Items.Add("N");
                    TypecomboBox.Items.Add("R");
                    TypecomboBox.Items.Add("S");
                    TypecomboBox.Items.Add("T");
                    TypecomboBox.Items.Add("B");
                    TypecomboBox.Items.Add("E");
                    // Selecting an entry fires TypecomboBox_SelectedIndexChanged first. The
                    // visibility lines after it then set the final state.
                    TypecomboBox.SelectedIndex = 0;
                    SimulatedLabel.Visible = true;
                    SimulatedComboBox.Visible = true;
                    // Resets the simulation mode to position 0 (Auto), which hides the fixed
                    // simulated value label and box through
                    // SimulatedComboBox_SelectedIndexChanged.
                    SimulatedComboBox.SelectedIndex = 0;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    break;
                case 1:
                case 2:
                    // RTD names in list order. RTDType is a position here, and USER at position 5
                    // is the entry that shows the Setup controls.
                    TypecomboBox.Items.Add("PT100");
                    TypecomboBox.Items.Add("D100");
                    TypecomboBox.Items.Add("F100");
                    TypecomboBox.Items.Add("PT385");
                    TypecomboBox.Items.Add("PT3916");
                    TypecomboBox.Items.Add("USER");
                    // A probe change always starts at PT100, so the USER Setup controls stay
                    // hidden until the user picks USER.
                    TypecomboBox.SelectedIndex = 0;
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    break;
                case 3:
                case 4:
                    // Thermistor values in list order. ThermType is a position here, with USER at
                    // position 3.
                    TypecomboBox.Items.Add("2.2kΩ");
                    TypecomboBox.Items.Add("5kΩ");
                    TypecomboBox.Items.Add("10kΩ");
                    TypecomboBox.Items.Add("USER");
                    // Defaults to position 1, the 5kΩ entry, rather than the first entry.
                    TypecomboBox.SelectedIndex = 1;
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    break;
                default:
                    // Fallback for a type_index outside 0 to 4: a single NONE entry, with the
                    // simulation and Setup controls hidden.
                    TypecomboBox.Items.Add("NONE");
                    TypecomboBox.SelectedIndex = 0;
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    break;
            }

        }
        /// <summary>
        /// Runs once when the form loads. It sets index, applies fonts and localized text, then
        /// copies the chosen channel's stored settings into the controls. Order matters: index must
        /// be set before any selection below fires a handler. The probe must also be selected
        /// before the type list is rebuilt, or the probe handler's default type would be what
        /// remains.
        /// </summary>
        private void TEMPAdvanced_Load(object sender, EventArgs e)
        {
            // Must come first, because the ProbecomboBox, TypecomboBox and DelayTimeModeComboBox
            // handlers fire as selections are set further down, and they read index directly or
            // through ProbeTempType.
            index = Global.ScanMeasureMoreInstrumentIndex;
            MinimizeBox = false;
            MaximizeBox = false;

            // Controls that hold values always get the Arial font, whatever the language. Only the
            // labels, group boxes, buttons and check box change font in the language switch below.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            ProbecomboBox.Font = Global.myFontArial_9_75;
            SimulatedComboBox.Font = Global.myFontArial_9_75;
            TypecomboBox.Font = Global.myFontArial_9_75;
            TempUnitComboBox.Font = Global.myFontArial_9_75;
            SimulatedValueTextBox.Font = Global.myFontArial_9_75;
            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;
            // Global.Languare 1 gives Traditional Chinese and 2 gives Simplified Chinese. Any
            // other value gives English. The same three-way choice is used for every message box
            // in this form.
            switch (Global.Languare)
            {
                case 1://Chinese (Tranditional)
                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox3.Font = Global.myFontCHT_9_75;
                    groupBox2.Font = Global.myFontCHT_9_75;
                    label1.Font = Global.myFontCHT_9_75;
                    label2.Font = Global.myFontCHT_9_75;
                    label3.Font = Global.myFontCHT_9_75;
                    SimulatedLabel.Font = Global.myFontCHT_9_75;
                    SimulatedValueLabel.Font = Global.myFontCHT_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHT_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    AverageEnableCheckBox.Font = Global.myFontCHT_9_75;
                    AverageCountLabel.Font = Global.myFontCHT_9_75;
                    AverageMethodLabel.Font = Global.myFontCHT_9_75;
                    AverageWindowsLabel.Font = Global.myFontCHT_9_75;
                    UserTypeSetupLabel.Font = Global.myFontCHT_9_75;
                    UserTypeSetupButton.Font = Global.myFontCHT_9_75;
                    // Replaces the designer's English text on each labeled control. A control
                    // added to the form needs its text set in all three branches, or it keeps the
                    // last language's string.
                    groupBox5.Text = "平均";
                    groupBox4.Text = "溫度設定";
                    groupBox1.Text = "通道延遲（秒）";
                    groupBox3.Text = "自動歸零";
                    groupBox2.Text = "設定";
                    label1.Text = "探棒";
                    label2.Text = "類型";
                    label3.Text = "單位";
                    SimulatedLabel.Text = "模擬";
                    SimulatedValueLabel.Text = "模擬數值";
                    AutoZeroOnRadioButton.Text = "開";
                    AutoZeroOffRadioButton.Text = "關";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "開啟";
                    AverageCountLabel.Text = "次數";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "視窗";
                    UserTypeSetupLabel.Text = "使用者類型";
                    UserTypeSetupButton.Text = "設定";
                    break;
                case 2://Chinese (Simple)
                    // Same set of controls as the Traditional Chinese branch, using the Simplified
                    // Chinese font.
                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox3.Font = Global.myFontCHS_9_75;
                    groupBox2.Font = Global.myFontCHS_9_75;
                    label1.Font = Global.myFontCHS_9_75;
                    label2.Font = Global.myFontCHS_9_75;
                    label3.Font = Global.myFontCHS_9_75;
                    SimulatedLabel.Font = Global.myFontCHS_9_75;
                    SimulatedValueLabel.Font = Global.myFontCHS_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHS_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;
                    AverageEnableCheckBox.Font = Global.myFontCHS_9_75;
                    AverageCountLabel.Font = Global.myFontCHS_9_75;
                    AverageMethodLabel.Font = Global.myFontCHS_9_75;
                    AverageWindowsLabel.Font = Global.myFontCHS_9_75;
                    UserTypeSetupLabel.Font = Global.myFontCHS_9_75;
                    UserTypeSetupButton.Font = Global.myFontCHS_9_75;
                    groupBox5.Text = "平均";
                    groupBox4.Text = "温度设定";
                    groupBox1.Text = "通道延迟（秒）";
                    groupBox3.Text = "自动归零";
                    groupBox2.Text = "设定";
                    label1.Text = "探棒";
                    label2.Text = "类型";
                    label3.Text = "单位";
                    SimulatedLabel.Text = "模拟";
                    SimulatedValueLabel.Text = "模拟数值";
                    AutoZeroOnRadioButton.Text = "开";
                    AutoZeroOffRadioButton.Text = "关";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    AverageEnableCheckBox.Text = "开启";
                    AverageCountLabel.Text = "次数";
                    AverageMethodLabel.Text = "方法";
                    AverageWindowsLabel.Text = "窗口";
                    UserTypeSetupLabel.Text = "使用者类型";
                    UserTypeSetupButton.Text = "设定";
                    break;
                default:
                    // The English branch also sets fonts and texts explicitly, so it covers
                    // Languare 0 and any unrecognised value alike.
                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox3.Font = Global.myFontArial_9_75;
                    groupBox2.Font = Global.myFontArial_9_75;
                    label1.Font = Global.myFontArial_9_75;
                    label2.Font = Global.myFontArial_9_75;
                    label3.Font = Global.myFontArial_9_75;
                    SimulatedLabel.Font = Global.myFontArial_9_75;
                    SimulatedValueLabel.Font = Global.myFontArial_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontArial_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;
                    AverageEnableCheckBox.Font = Global.myFontArial_9_75;
                    AverageCountLabel.Font = Global.myFontArial_9_75;
                    AverageMethodLabel.Font = Global.myFontArial_9_75;
                    AverageWindowsLabel.Font = Global.myFontArial_9_75;
                    UserTypeSetupLabel.Font = Global.myFontArial_9_75;
                    UserTypeSetupButton.Font = Global.myFontArial_9_75;
                    groupBox5.Text = "Average";
                    groupBox4.Text = "Temperature Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    groupBox3.Text = "Auto Zero";
                    groupBox2.Text = "Setting";
                    label1.Text = "Probe";
                    label2.Text = "Type";
                    label3.Text = "Unit";
                    SimulatedLabel.Text = "Simulated";
                    SimulatedValueLabel.Text = "SIM Value";
                    AutoZeroOnRadioButton.Text = "On";
                    AutoZeroOffRadioButton.Text = "Off";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    AverageEnableCheckBox.Text = "Enable";
                    AverageCountLabel.Text = "Count";
                    AverageMethodLabel.Text = "Method";
                    AverageWindowsLabel.Text = "Window";
                    UserTypeSetupLabel.Text = "UserType";
                    UserTypeSetupButton.Text = "Setup";
                    break;
            }

            // Each case reads the single channel entry at [index, ScanMeasureMoreRowIndex[index]]
            // in its slot's parameter array, and the three cases run the same steps. A slot value
            // outside 1 to 3 leaves the controls as the designer built them, with no probe
            // selected.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case 1://Chinese (Tranditional)
                            this.Font = Global.myFontCHT_9_75;
                            // The title is the localized caption followed by the channel's
                            // CardNumberStr. The form font is chosen by the same language value.
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2://Chinese (Simple)
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    // TrigDelayAuto true selects Auto (position 0) and hides the delay box. False
                    // selects Time (position 1) and shows it.
                    // DelayTimeModeComboBox_SelectedIndexChanged makes the same visibility change
                    // whenever the index actually changes.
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
                    // shows the last saved value instead of the designer's 0.0002.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    // The two radio buttons share the Auto Zero group, so checking one unchecks
                    // the other.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
                        AutoZeroOnRadioButton.Checked = true;
                    else
                        AutoZeroOffRadioButton.Checked = true;


                    // The probe list is rebuilt for the card model, replacing the items from the
                    // designer.
                    ProbecomboBox.Items.Clear();
                    // Card model 3 allows only the thermocouple probe. TempType is forced to 0 in
                    // the global entry and the list is disabled. This write happens during load,
                    // so it stays in place even if the dialog is cancelled.
                    if (Global.ScanSlot1CardModel[index] == 3)
                    {
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 0;
                        ProbecomboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = false;
                    }
                    else if (Global.ScanSlot1CardModel[index] == 5)
                    {
                        // Card model 5 offers only RTD 2W and Therm 2W, stored as TempType 1 and
                        // 3. Any other stored TempType is rewritten to 1 in the global entry at
                        // load time. For example, a stored 0 becomes 1 and shows RTD 2W at
                        // position 0.
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        if ((Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 1) && (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 3))
                        {
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        }
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 1)
                            ProbecomboBox.SelectedIndex = 0;
                        else
                            ProbecomboBox.SelectedIndex = 1;
                        ProbecomboBox.Enabled = true;
                    }
                    else
                    {
                        // Other card models list all five probes, with the list position equal to
                        // TempType. A stored TempType therefore has to be 0 to 4 to be selectable
                        // here.
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        ProbecomboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = true;
                    }
                    // Rebuilt after the probe selection because setting
                    // ProbecomboBox.SelectedIndex ran ProbecomboBox_SelectedIndexChanged, which
                    // filled this list with a default choice. This pass selects the stored type
                    // instead.
                    TypecomboBox.Items.Clear();
                    switch (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            TypecomboBox.Items.Add("J");
                            TypecomboBox.Items.Add("K");
                            TypecomboBox.Items.Add("N");
                            TypecomboBox.Items.Add("R");
                            TypecomboBox.Items.Add("S");
                            TypecomboBox.Items.Add("T");
                            TypecomboBox.Items.Add("B");
                            TypecomboBox.Items.Add("E");
                            // For thermocouples the stored SensorType is the list position, 0 to
                            // 7.
                            TypecomboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType;
                            SimulatedLabel.Visible = true;
                            SimulatedComboBox.Visible = true;
                            // The simulation mode is set to Auto on every load. No stored
                            // simulation value is read here.
                            SimulatedComboBox.SelectedIndex = 0;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                        case 1:
                        case 2:
                            TypecomboBox.Items.Add("PT100");
                            TypecomboBox.Items.Add("D100");
                            TypecomboBox.Items.Add("F100");
                            TypecomboBox.Items.Add("PT385");
                            TypecomboBox.Items.Add("PT3916");
                            TypecomboBox.Items.Add("USER");

                            // RTDType 0 to 5 picks the RTD name. Only 5 (USER) reveals the Setup
                            // controls below.
                            TypecomboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            // Checked after the hide lines so USER ends up with the Setup controls
                            // visible and every other RTD type without them.
                            if (TypecomboBox.SelectedIndex == 5)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        case 3:
                        case 4:
                            TypecomboBox.Items.Add("2.2kΩ");
                            TypecomboBox.Items.Add("5kΩ");
                            TypecomboBox.Items.Add("10kΩ");
                            TypecomboBox.Items.Add("USER");
                            // ThermType 0 to 3 picks the thermistor value. Only 3 (USER) reveals
                            // the Setup controls.
                            TypecomboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            if (TypecomboBox.SelectedIndex == 3)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        default:
                            // Any TempType outside 0 to 4 shows the single NONE entry.
                            TypecomboBox.Items.Add("NONE");
                            TypecomboBox.SelectedIndex = 0;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                    }

                    // TempUnit is a position in C, F, K. AverageMethod is a position in Measure,
                    // Range. AverageWindow is a position in 0.01%, 0.1%, 1%, 10%, NONE.
                    TempUnitComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit;
                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // AverageCount is widened to decimal. It has to lie within the up-down's
                    // range: 2 from the designer's Minimum, up to the control's default Maximum of
                    // 100, since the designer sets no maximum.
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Slot 2 runs the slot 1 steps over Global.ScanSlot2ChannelParameter and
                // Global.ScanSlot2CardModel. A change to one slot branch normally needs the same
                // change in the other two.
                case 2:
                    switch (Global.Languare)
                    {
                        case 1://Chinese (Tranditional)
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2://Chinese (Simple)
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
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
                        AutoZeroOnRadioButton.Checked = true;
                    else
                        AutoZeroOffRadioButton.Checked = true;

                    ProbecomboBox.Items.Clear();
                    // Card model checks use the slot 2 model array, so each slot can hold a
                    // different card model.
                    if (Global.ScanSlot2CardModel[index] == 3)
                    {
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        // As in slot 1, a model 3 card has TempType 0 written into the slot 2
                        // entry before the user confirms anything.
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 0;
                        ProbecomboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = false;
                    }
                    else if (Global.ScanSlot2CardModel[index] == 5)
                    {
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("Therm 2W");


                        // Only TempType 1 or 3 is kept. Anything else becomes 1 and selects RTD
                        // 2W.
                        if ((Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 1) && (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 3))
                        {
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        }
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 1)
                            ProbecomboBox.SelectedIndex = 0;
                        else
                            ProbecomboBox.SelectedIndex = 1;
                        ProbecomboBox.Enabled = true;
                    }
                    else
                    {
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        ProbecomboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = true;
                    }

                    // This rebuild replaces the defaults the probe handler just chose with the
                    // stored type.
                    TypecomboBox.Items.Clear();
                    switch (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            TypecomboBox.Items.Add("J");
                            TypecomboBox.Items.Add("K");
                            TypecomboBox.Items.Add("N");
                            TypecomboBox.Items.Add("R");
                            TypecomboBox.Items.Add("S");
                            TypecomboBox.Items.Add("T");
                            TypecomboBox.Items.Add("B");
                            TypecomboBox.Items.Add("E");
                            TypecomboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType;
                            SimulatedLabel.Visible = true;
                            SimulatedComboBox.Visible = true;
                            SimulatedComboBox.SelectedIndex = 0;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                        case 1:
                        case 2:
                            TypecomboBox.Items.Add("PT100");
                            TypecomboBox.Items.Add("D100");
                            TypecomboBox.Items.Add("F100");
                            TypecomboBox.Items.Add("PT385");
                            TypecomboBox.Items.Add("PT3916");
                            TypecomboBox.Items.Add("USER");

                            // As in slot 1, position 5 is USER and shows the Setup controls.
                            TypecomboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            if (TypecomboBox.SelectedIndex == 5)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        case 3:
                        case 4:
                            TypecomboBox.Items.Add("2.2kΩ");
                            TypecomboBox.Items.Add("5kΩ");
                            TypecomboBox.Items.Add("10kΩ");
                            TypecomboBox.Items.Add("USER");
                            TypecomboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            if (TypecomboBox.SelectedIndex == 3)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        default:
                            TypecomboBox.Items.Add("NONE");
                            TypecomboBox.SelectedIndex = 0;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                    }

                    // The averaging settings are restored last and do not depend on the probe
                    // family.
                    TempUnitComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit;
                    AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Slot 3 runs the same steps over Global.ScanSlot3ChannelParameter and
                // Global.ScanSlot3CardModel.
                case 3:
                    switch (Global.Languare)
                    {
                        case 1://Chinese (Tranditional)
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2://Chinese (Simple)
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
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
                        AutoZeroOnRadioButton.Checked = true;
                    else
                        AutoZeroOffRadioButton.Checked = true;


                    ProbecomboBox.Items.Clear();
                    if (Global.ScanSlot3CardModel[index] == 3)
                    {
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        // The model 3 restriction writes TempType 0 into the slot 3 entry at load
                        // time.
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 0;
                        ProbecomboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = false;
                    }
                    else if (Global.ScanSlot3CardModel[index] == 5)
                    {
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        if ((Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 1) && (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != 3))
                        {
                            // Coerces any TempType other than 1 or 3 to 1 for a model 5 card in
                            // slot 3.
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        }
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 1)
                            ProbecomboBox.SelectedIndex = 0;
                        else
                            ProbecomboBox.SelectedIndex = 1;
                        ProbecomboBox.Enabled = true;
                    }
                    else
                    {
                        ProbecomboBox.Items.Add("TCouple");
                        ProbecomboBox.Items.Add("RTD 2W");
                        ProbecomboBox.Items.Add("RTD 4W");
                        ProbecomboBox.Items.Add("Therm 2W");
                        ProbecomboBox.Items.Add("Therm 4W");
                        ProbecomboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        ProbecomboBox.Enabled = true;
                    }
                    // Rebuilt after the probe selection for the same reason as in slot 1.
                    TypecomboBox.Items.Clear();
                    switch (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            TypecomboBox.Items.Add("J");
                            TypecomboBox.Items.Add("K");
                            TypecomboBox.Items.Add("N");
                            TypecomboBox.Items.Add("R");
                            TypecomboBox.Items.Add("S");
                            TypecomboBox.Items.Add("T");
                            TypecomboBox.Items.Add("B");
                            TypecomboBox.Items.Add("E");
                            TypecomboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType;
                            SimulatedLabel.Visible = true;
                            SimulatedComboBox.Visible = true;
                            SimulatedComboBox.SelectedIndex = 0;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                        case 1:
                        case 2:
                            TypecomboBox.Items.Add("PT100");
                            TypecomboBox.Items.Add("D100");
                            TypecomboBox.Items.Add("F100");
                            TypecomboBox.Items.Add("PT385");
                            TypecomboBox.Items.Add("PT3916");
                            TypecomboBox.Items.Add("USER");

                            TypecomboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            if (TypecomboBox.SelectedIndex == 5)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        case 3:
                        case 4:
                            TypecomboBox.Items.Add("2.2kΩ");
                            TypecomboBox.Items.Add("5kΩ");
                            TypecomboBox.Items.Add("10kΩ");
                            TypecomboBox.Items.Add("USER");
                            TypecomboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            if (TypecomboBox.SelectedIndex == 3)
                            {
                                UserTypeSetupLabel.Visible = true;
                                UserTypeSetupButton.Visible = true;
                            }
                            break;
                        default:
                            TypecomboBox.Items.Add("NONE");
                            TypecomboBox.SelectedIndex = 0;
                            SimulatedLabel.Visible = false;
                            SimulatedComboBox.Visible = false;
                            UserTypeSetupLabel.Visible = false;
                            UserTypeSetupButton.Visible = false;
                            break;
                    }

                    // Unit and averaging fields are indexes into the fixed designer lists, so the
                    // stored values must stay within those list lengths.
                    TempUnitComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit;
                    AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
            }
        }

        /// <summary>
        /// Puts the controls back to fixed defaults without touching any Global data. Nothing is
        /// stored unless Ok follows.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            //groupBox1
            DelayTimeModeComboBox.SelectedIndex = 0;
            // The text is reset even though Auto hides the box, so switching to Time afterwards
            // shows 0.0002.
            DelayTimeTextBox.Text = "0.0002";
            //groupBox2
            ProbecomboBox.SelectedIndex = 0;
            // Setting the probe to position 0 rebuilds the type list with its default only if the
            // position actually changed; if it was already 0, the current type choice stays.
            // Position 0 is TCouple on most cards but RTD 2W on card model 5. Unit position 0 is
            // C.
            TempUnitComboBox.SelectedIndex = 0;
            //groupBox3
            AutoZeroOnRadioButton.Checked = true;
            //groupBox5
            AverageEnableCheckBox.Checked = false;
            // 3 lies inside the up-down's range, whose minimum is 2.
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            // Window position 1 is 0.1%, not the first entry.
            AverageWindowComboBox.SelectedIndex = 1;
        }
        /// <summary>
        /// Copies the controls back into the channel entry chosen by slot and row. For most
        /// settings it raises Global.ScanMonitorChannelOffOnceFlag[index] when the new value
        /// differs from the stored one while Global.ScanMonitorEnableFlag[index] is set. Each check
        /// also requires the flag to be clear, so this form only moves the flag from false to true
        /// and never clears it. Closing the dialog comes from the button's DialogResult; this
        /// handler only saves.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // A slot value outside 1 to 3 matches no case, so nothing is saved.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // Each setting follows one pattern: compare the stored value with the control,
                    // raise the flag if they differ and monitoring is enabled, then overwrite the
                    // stored value. Example: with AutoZeroEnable stored false, On checked,
                    // monitoring enabled and the flag clear, the flag becomes true and
                    // AutoZeroEnable becomes true.
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    // Only a switch between Auto and Time raises the flag here. A changed delay
                    // number alone is stored below without a check.
                    if (0 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (1 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }

                    // In Time mode the text is stored as typed and also as a double parsed with
                    // en-US rules, so "0.0002" gives 0.0002 under any system culture. In Auto mode
                    // TrigDelayStr and TrigDelay keep their previous values.
                    if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (null != DelayTimeTextBox.Text))
                    {
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }

                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != ProbecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    // Card model 5 maps the list position back to TempType: 0 gives 1 (RTD 2W) and
                    // 1 gives 3 (Therm 2W), the reverse of Load's choice. Other models store the
                    // position unchanged.
                    if (Global.ScanSlot1CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        else
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 3;
                    }
                    else
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = ProbecomboBox.SelectedIndex;
                    // The type position is saved into the field for the probe family now stored:
                    // SensorType for 0, RTDType for 1 and 2, ThermType for 3 and 4. The other two
                    // fields keep their old values, so a later return to that family brings back
                    // its last saved type.
                    switch (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = TypecomboBox.SelectedIndex;
                            break;
                        case 1:
                        case 2:
                            if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType = TypecomboBox.SelectedIndex;
                            break;
                        case 3:
                        case 4:
                            if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType = TypecomboBox.SelectedIndex;
                            break;
                    }
                    // TempUnit positions 0, 1 and 2 stand for C, F and K.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit != TempUnitComboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit = TempUnitComboBox.SelectedIndex;

                    // Only turning averaging on or off raises the flag. Count, method and window
                    // are stored below without a check.
                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // The cast to int drops any fraction of the decimal Value.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;


                    break;
                // Slot 2 writes to Global.ScanSlot2ChannelParameter with the same checks in the
                // same order as slot 1.
                case 2:
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    if (0 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (1 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }



                    // As in slot 1, the delay text is stored and parsed only in Time mode.
                    if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (null != DelayTimeTextBox.Text))
                    {
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != ProbecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    // The model 5 mapping here reads Global.ScanSlot2CardModel.
                    if (Global.ScanSlot2CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        else
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 3;
                    }
                    else
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = ProbecomboBox.SelectedIndex;
                    // The type position goes to SensorType, RTDType or ThermType by the TempType
                    // just stored.
                    switch (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = TypecomboBox.SelectedIndex;
                            break;
                        case 1:
                        case 2:
                            if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType = TypecomboBox.SelectedIndex;
                            break;
                        case 3:
                        case 4:
                            if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType = TypecomboBox.SelectedIndex;
                            break;
                    }
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit != TempUnitComboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit = TempUnitComboBox.SelectedIndex;

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // Count, method and window are saved without raising the flag.
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;


                    break;
                // Slot 3 repeats the save sequence over Global.ScanSlot3ChannelParameter.
                case 3:
                    if (AutoZeroOnRadioButton.Checked)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }

                    if (0 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (1 == DelayTimeModeComboBox.SelectedIndex)
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }



                    // In Auto mode the slot 3 delay string and value are left untouched.
                    if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && (null != DelayTimeTextBox.Text))
                    {
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType != ProbecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    // The model 5 mapping here reads Global.ScanSlot3CardModel.
                    if (Global.ScanSlot3CardModel[index] == 5)
                    {
                        if (ProbecomboBox.SelectedIndex == 0)
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 1;
                        else
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = 3;
                    }
                    else
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType = ProbecomboBox.SelectedIndex;
                    // Only the type field matching the stored probe family is written.
                    switch (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType)
                    {
                        case 0:
                            if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = TypecomboBox.SelectedIndex;
                            break;
                        case 1:
                        case 2:
                            if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].RTDType = TypecomboBox.SelectedIndex;
                            break;
                        case 3:
                        case 4:
                            if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType != TypecomboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                                Global.ScanMonitorChannelOffOnceFlag[index] = true;
                            Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].ThermType = TypecomboBox.SelectedIndex;
                            break;
                    }
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit != TempUnitComboBox.SelectedIndex && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempUnit = TempUnitComboBox.SelectedIndex;

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // Averaging details are stored last, after the enable check.
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;
                    break;
            }
        }


        /// <summary>
        /// Shows the delay text box only in Time mode (position 1) and hides it for Auto (position
        /// 0). A position of -1 leaves visibility unchanged. This runs for selections made by Load
        /// and Restore Defaults as well as by the user.
        /// </summary>
        private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 == DelayTimeModeComboBox.SelectedIndex)
            {
                DelayTimeTextBox.Visible = false;
            }
            else if (1 == DelayTimeModeComboBox.SelectedIndex)
            {
                DelayTimeTextBox.Visible = true;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Position 0 (Auto) hides the fixed simulated value label and box, and position 1 (Fixed)
        /// shows them. The thermocouple branches set position 0 each time they build the list.
        /// </summary>
        private void SimulatedComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SimulatedComboBox.SelectedIndex == 0)
            {
                SimulatedValueLabel.Visible = false;
                SimulatedValueTextBox.Visible = false;
            }
            else if (SimulatedComboBox.SelectedIndex == 1)
            {
                SimulatedValueLabel.Visible = true;
                SimulatedValueTextBox.Visible = true;
            }
        }

        /// <summary>
        /// Filters keystrokes in the simulated value box. Digits, '.', 'e', 'E', '+', '-' and
        /// backspace (character 8) pass, and any other key is swallowed through e.Handled. Only
        /// single characters are checked, not their order, so text like "1-e" can still reach the
        /// Leave handler, which rejects it.
        /// </summary>
        private void SimulatedValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isNumeric = false;

            // Char.IsNumber is wider than 0 to 9. It also passes other Unicode number characters
            // such as '½', which the parse in the Leave handler then rejects.
            if (Char.IsNumber(e.KeyChar) ||
               e.KeyChar == '.' ||
               e.KeyChar == 'e' || e.KeyChar == 'E' ||
               e.KeyChar == '+' || e.KeyChar == '-' ||
               e.KeyChar == 8/*Back Space=8*/)
            {
                isNumeric = true;
            }
            else
                isNumeric = false;

            if (isNumeric != true)
                e.Handled = true;
        }

        /// <summary>
        /// Validates the simulated value when focus leaves the box. The text must parse under en-US
        /// rules and lie between -20 and +80 inclusive. Any failure shows a localized message and
        /// resets the text to 23.0. A valid value is left exactly as typed.
        /// </summary>
        private void SimulatedValueTextBox_Leave(object sender, EventArgs e)
        {
            double value = 0;
            try
            {
                // en-US makes '.' the decimal point regardless of the system culture. For example,
                // "2.5E1" gives 25, which is inside the range, while "1E2" gives 100, which is
                // not.
                value = Double.Parse(SimulatedValueTextBox.Text, new System.Globalization.CultureInfo("en-US"));
                // Written as negated comparisons so that a NaN result also counts as out of range,
                // because every comparison with NaN is false. For example, 80 passes and 80.5
                // fails.
                if (!(value >= -20) || !(value <= 80))
                {
                    String ErrorStr;
                    switch (Global.Languare)
                    {
                        case 1://Chinese (Tranditional)
                            ErrorStr = "輸入範圍為 -20 ~ +80 (模擬數值)";
                            break;
                        case 2://Chinese (Simple)
                            ErrorStr = "输入范围为 -20 ~ +80 (模拟数值)";
                            break;
                        default:
                            ErrorStr = "Input Range is  -20 ~ +80 (Simulated Value)";
                            break;
                    }
                    MessageBox.Show(ErrorStr);
                    // 23.0 is the value put back after every kind of failure in this handler.
                    SimulatedValueTextBox.Text = "23.0";
                    return;
                }

            }
            catch (FormatException)
            {
                // Text that does not form a number, such as "1e" or "+-", ends up here.
                switch (Global.Languare)
                {
                    case 1://Chinese (Tranditional)
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://Chinese (Simple)
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                SimulatedValueTextBox.Text = "23.0";
                return;

            }
            catch (Exception ex)
            {
                // Any other exception from the parse shows its own message and gets the same reset
                // to 23.0.
                switch (Global.Languare)
                {
                    case 1://Chinese (Tranditional)
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://Chinese (Simple)
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                SimulatedValueTextBox.Text = "23.0";
                return;
            }
        }

        /// <summary>
        /// Same key filter as the simulated value box. Full checking happens in
        /// DelayTimeTextBox_Leave.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool isNumeric = false;

            if (Char.IsNumber(e.KeyChar) ||
               e.KeyChar == '.' ||
               e.KeyChar == 'e' || e.KeyChar == 'E' ||
               e.KeyChar == '+' || e.KeyChar == '-' ||
               e.KeyChar == 8/*Back Space=8*/)
            {
                isNumeric = true;
            }
            else
                isNumeric = false;

            if (isNumeric != true)
                e.Handled = true;
        }

        /// <summary>
        /// Checks the delay text when focus leaves the box. Valid text is kept unless it is longer
        /// than 13 characters, in which case it is rewritten in a fixed scientific form. Invalid
        /// text is replaced by the current channel's stored TrigDelayStr, and a warning shows the
        /// accepted format. No range is checked and nothing is saved here; OkButton_Click stores
        /// the text.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double value;
            String s;
            try
            {
                s = DelayTimeTextBox.Text;
                // The length is taken from the text as typed, before any rewriting.
                int len = s.Length;

                // TryParse here takes en-US, as OkButton_Click does when it parses the same text.
                if (double.TryParse(s, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo("en-US"), out value))
                {
                    // Long entries are shortened to one digit, six decimals and a two-digit
                    // exponent. For example, "0.000123456789" (14 characters) becomes
                    // "+1.234568E-04", which is 13 characters and is not rewritten on the next
                    // Leave. "0.0002" (6 characters) is kept as it is.
                    if (len > 13)
                    {
                        s = value.ToString("+0.000000E+00", new System.Globalization.CultureInfo("en-US"));
                        DelayTimeTextBox.Text = s;
                    }
                }
                else
                {
                    // For invalid text, the last saved string for this slot's channel is put back,
                    // so the box again holds what OkButton_Click last stored. An unknown slot
                    // leaves the rejected text in place.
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
                        default:
                            break;
                    }

                    // The warning appears after the restore, in the language chosen by
                    // Global.Languare.
                    switch (Global.Languare)
                    {
                        case 1://Chinese (Tranditional)
                            MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 2://Chinese (Simple)
                            MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }

                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the check shows its message. The text is not restored on
                // this path.
                switch (Global.Languare)
                {
                    case 1://Chinese (Tranditional)
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://Chinese (Simple)
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the custom curve setup that matches the probe's TempType: 1 or 2 for RTD, 3 or
        /// 4 for thermistor. TempType 0 opens nothing.
        /// </summary>
        private void UserTypeSetupButton_Click(object sender, EventArgs e)
        {
            // ProbeTempType applies the card model 5 mapping, so on a model 5 card the second
            // probe entry (position 1) opens the thermistor setup.
            int type_index = ProbeTempType();
            if (type_index == 1 || type_index == 2)//RTD 2W , RTD 4W
            {
                // The setup form runs modally with this dialog as its owner. It is disposed right
                // after because closing a form shown with ShowDialog does not dispose it.
                RTDUserType FormRtdUserType = new RTDUserType();
                FormRtdUserType.ShowDialog(this);
                FormRtdUserType.Dispose();
            }
            else if (type_index == 3 || type_index == 4)//Therm 2W , Therm 4W
            {
                // The thermistor setup uses the same show-then-dispose order.
                ThermUserType FormThermUserType= new ThermUserType();
                FormThermUserType.ShowDialog(this);
                FormThermUserType.Dispose();
            }
        }

        /// <summary>
        /// Updates the Simulated and Setup controls for the chosen type, keyed on the probe's
        /// TempType. Setup appears only for USER: position 5 in the RTD list, 3 in the thermistor
        /// list.
        /// </summary>
        private void TypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires whenever the type selection changes, including when Load, Restore Defaults or
            // ProbecomboBox_SelectedIndexChanged selects an entry. In the probe handler, that
            // handler's own visibility lines run after this one and decide the final state.
            switch (ProbeTempType())
            {
                case 0:
                    // For thermocouples only the Simulated controls are shown. The simulation
                    // mode's current selection is not changed here.
                    SimulatedLabel.Visible = true; 
                    SimulatedComboBox.Visible = true;                
                    UserTypeSetupLabel.Visible = false; 
                    UserTypeSetupButton.Visible = false;
                    break;
                case 1://"RTD 2W"
                case 2://"RTD 4W"
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    // Position 5 is USER in the six-entry RTD list.
                    if (TypecomboBox.SelectedIndex == 5)//USER
                    {
                        UserTypeSetupLabel.Visible = true;
                        UserTypeSetupButton.Visible = true;
                    }
                        break;
                case 3://"Therm 2W"
                case 4://"Therm 4W"
                    
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;  
                    UserTypeSetupLabel.Visible = false; 
                    UserTypeSetupButton.Visible = false;
                    // Position 3 is USER in the four-entry thermistor list.
                    if (TypecomboBox.SelectedIndex == 3)//"USER"
                    {
                        UserTypeSetupLabel.Visible = true;
                        UserTypeSetupButton.Visible = true;
                    }
                    break;
                default:
                    // A TempType outside 0 to 4, such as -1 with no probe selected on a card other
                    // than model 5, hides both groups of controls.
                    SimulatedLabel.Visible = false;
                    SimulatedComboBox.Visible = false;
                    UserTypeSetupLabel.Visible = false;
                    UserTypeSetupButton.Visible = false;
                    break;
            }
        }

        // Turns the probe list position into a TempType value, using the card model 5 mapping.
        private int ProbeTempType()
        {
            // Stays 0 for a slot outside 1 to 3, so the list position is then returned unchanged.
            int model = 0;
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1: model = Global.ScanSlot1CardModel[index]; break;
                case 2: model = Global.ScanSlot2CardModel[index]; break;
                case 3: model = Global.ScanSlot3CardModel[index]; break;
            }
            // Model 5 lists only RTD 2W and Therm 2W. Position 0 returns 1, and any other position
            // returns 3, including -1 when nothing is selected.
            if (model == 5)
                return ProbecomboBox.SelectedIndex == 0 ? 1 : 3;
            // Other models list all five probes, so the position is the TempType itself, and -1 is
            // returned when nothing is selected.
            return ProbecomboBox.SelectedIndex;
        }
    }
}
