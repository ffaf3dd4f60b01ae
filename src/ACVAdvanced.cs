/*
 * Shows a modal dialog for the advanced settings of one scan channel: the trigger delay in Auto or
 * Time mode, and reading averaging with a count, a method and a window. ACVAdvanced_Load reads the
 * instrument, slot and row from the Global.ScanMeasureMore* values and copies that channel's entry
 * from the slot 1, 2 or 3 parameter array into the controls. It also sets captions and fonts from
 * Global.Languare. Editing only changes the controls; OkButton_Click writes them back to the same
 * Global entry, and Cancel leaves Global untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// The form keeps no channel data beyond index, and every read and write goes through the
    /// Global arrays. The caller must set Global.ScanMeasureMoreInstrumentIndex,
    /// ScanMeasureMoreSlotIndex and ScanMeasureMoreRowIndex before showing the dialog. The handlers
    /// look up the slot and row again on each call, so changing them while the dialog is open
    /// redirects later reads and writes.
    /// </summary>
    public class ACVAdvanced : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only touched by Dispose, which releases it when it is not null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox4;
        /// <summary>
        /// Instrument index captured once in ACVAdvanced_Load. It is the first index of every
        /// ScanSlotNChannelParameter array and the index into the ScanMeasureMore* and ScanMonitor*
        /// arrays used by the handlers.
        /// </summary>
        private int index;
        private GroupBox groupBox5;
        /// <summary>
        /// Minimum is 2 and the start value is 3, while Maximum stays at the NumericUpDown default
        /// of 100. A stored AverageCount outside 2..100 therefore throws when Load assigns Value.
        /// </summary>
        private NumericUpDown AverageCountNumericUpDown;
        /// <summary>
        /// SelectedIndex is stored as AverageWindow in the order the designer adds the items: 0 is
        /// 0.01%, 1 is 0.1%, 2 is 1%, 3 is 10% and 4 is NONE.
        /// </summary>
        private ComboBox AverageWindowComboBox;
        private Label AverageWindowsLabel;
        /// <summary>
        /// SelectedIndex is stored as AverageMethod, with 0 for Measure and 1 for Range.
        /// </summary>
        private ComboBox AverageMethodComboBox;
        private Label AverageMethodLabel;
        private Label AverageCountLabel;
        private CheckBox AverageEnableCheckBox;
        private Button DefaultButton;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds the delay as typed text and is visible only in Time mode. On Ok its text is stored
        /// as TrigDelayStr and, parsed with en-US, as TrigDelay.
        /// </summary>
        private TextBox DelayTimeTextBox;
        /// <summary>
        /// Index 0 is Auto and 1 is Time. Index 0 maps to TrigDelayAuto true, and the index decides
        /// whether DelayTimeTextBox is visible.
        /// </summary>
        private ComboBox DelayTimeModeComboBox;
        /// <summary>
        /// Closes the dialog with DialogResult.Cancel and has no Click handler, so edits are
        /// dropped without writing to Global.
        /// </summary>
        private Button CancelButton;
        /// <summary>
        /// Closes the dialog with DialogResult.OK, but only after OkButton_Click has copied the
        /// controls into Global.
        /// </summary>
        private Button OkButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path where disposing is false.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. groupBox4 holds the delay group (groupBox1), the average group
        /// (groupBox5) and Restore Defaults, while Ok and Cancel sit directly on the form. The
        /// texts set here, including the form caption, are starting values that ACVAdvanced_Load
        /// replaces for the current language and channel. The events wired here are how every other
        /// method of the class gets called.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(12, 13);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox4.Size = new System.Drawing.Size(310, 261);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ACV Voltage Setting";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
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
            this.groupBox5.TabIndex = 6;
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
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(250, 281);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 8;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(169, 281);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ACVAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 315);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ACVAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.ACVAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Only builds the controls. Channel values arrive in the Load event, so reading the
        /// controls before the dialog is shown returns the designer defaults.
        /// </summary>
        public ACVAdvanced()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the controls only, not Global: Auto delay, text 0.0002, averaging off, count 3,
        /// method Measure and window 0.1%. The values are kept only if the user then presses Ok.
        /// </summary>
        private void DefaultButton_Click(object sender, System.EventArgs e)
        {
            // If the index actually changes, SelectedIndexChanged fires and hides the delay box.
            // If it was already 0, the box is already hidden.
            this.DelayTimeModeComboBox.SelectedIndex = 0;
            // The text is reset even though the box is hidden in Auto mode, so switching back to
            // Time shows 0.0002.
            this.DelayTimeTextBox.Text = "0.0002";
            this.AverageEnableCheckBox.Checked = false;
            this.AverageCountNumericUpDown.Value = new decimal(3);
            this.AverageMethodComboBox.SelectedIndex = 0;
            // Index 1 is the 0.1% entry, not the first item in the list.
            this.AverageWindowComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Shows the delay box only in Time mode. An index of -1 (no selection) leaves visibility
        /// unchanged.
        /// </summary>
        private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.DelayTimeModeComboBox.SelectedIndex == 0)
            {
                this.DelayTimeTextBox.Visible = false;
            }
            else if (this.DelayTimeModeComboBox.SelectedIndex == 1)
            {
                this.DelayTimeTextBox.Visible = true;
            }
        }

        private void groupBox4_Enter(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs once when the dialog is first shown. It captures the instrument index, applies
        /// fonts and captions for Global.Languare, then fills the controls from the channel entry
        /// chosen by slot and row. Slot values other than 1, 2 or 3 skip the fill, leaving the
        /// designer defaults and the designer caption.
        /// </summary>
        private void ACVAdvanced_Load(object sender, System.EventArgs e)
        {
            // Captured once here and reused by every handler.
            this.index = Global.ScanMeasureMoreInstrumentIndex;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // The input controls get an explicit Arial font because the groups and the form may
            // switch to a Chinese font below. An explicitly set Font is not inherited from the
            // parent, while the labels inside groupBox5 do inherit it.
            this.DelayTimeTextBox.Font = Global.myFontArial_9_75;
            this.DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            this.AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            this.AverageMethodComboBox.Font = Global.myFontArial_9_75;
            this.AverageWindowComboBox.Font = Global.myFontArial_9_75;
            // Any value other than CHT or CHS falls through to the English branch.
            switch (Global.Languare)
            {
                case (int)Global.MULTI_LANGUARE.CHT:
					{
						this.groupBox5.Font = Global.myFontCHT_9_75;
                        this.groupBox4.Font = Global.myFontCHT_9_75;
                        this.groupBox1.Font = Global.myFontCHT_9_75;
                        this.DefaultButton.Font = Global.myFontCHT_9_75;
                        this.OkButton.Font = Global.myFontCHT_9_75;
                        this.CancelButton.Font = Global.myFontCHT_9_75;
                        this.groupBox5.Text = "平均";
                        this.groupBox4.Text = "交流電壓設定";
                        this.groupBox1.Text = "通道延遲（秒）";
                        this.DefaultButton.Text = "恢復預設值";
                        this.OkButton.Text = "確定";
                        this.CancelButton.Text = "取消";
                        this.AverageEnableCheckBox.Text = "開啟";
                        this.AverageCountLabel.Text = "次數";
                        this.AverageMethodLabel.Text = "方法";
                        this.AverageWindowsLabel.Text = "視窗";
                        break;
					}
                case (int)Global.MULTI_LANGUARE.CHS:
					{
						this.groupBox5.Font = Global.myFontCHS_9_75;
                        this.groupBox4.Font = Global.myFontCHS_9_75;
                        this.groupBox1.Font = Global.myFontCHS_9_75;
                        this.DefaultButton.Font = Global.myFontCHS_9_75;
                        this.OkButton.Font = Global.myFontCHS_9_75;
                        this.CancelButton.Font = Global.myFontCHS_9_75;
                        this.groupBox5.Text = "平均";
                        this.groupBox4.Text = "交流电压设定";
                        this.groupBox1.Text = "通道延迟（秒）";
                        this.DefaultButton.Text = "恢复默认值";
                        this.OkButton.Text = "确定";
                        this.CancelButton.Text = "取消";
                        this.AverageEnableCheckBox.Text = "开启";
                        this.AverageCountLabel.Text = "次数";
                        this.AverageMethodLabel.Text = "方法";
                        this.AverageWindowsLabel.Text = "窗口";
                        break;
					}
                case (int)Global.MULTI_LANGUARE.ENG:
                default:
					{
						this.groupBox5.Font = Global.myFontArial_9_75;
                        this.groupBox4.Font = Global.myFontArial_9_75;
                        this.groupBox1.Font = Global.myFontArial_9_75;
                        this.DefaultButton.Font = Global.myFontArial_9_75;
                        this.OkButton.Font = Global.myFontArial_9_75;
                        this.CancelButton.Font = Global.myFontArial_9_75;
                        this.groupBox5.Text = "Average";
                        this.groupBox4.Text = "AC Voltage Setting";
                        this.groupBox1.Text = "Channel Delay (Seconds)";
                        this.DefaultButton.Text = "Restore Defaults";
                        this.OkButton.Text = "Ok";
                        this.CancelButton.Text = "Cancel";
                        this.AverageEnableCheckBox.Text = "Enable";
                        this.AverageCountLabel.Text = "Count";
                        this.AverageMethodLabel.Text = "Method";
                        this.AverageWindowsLabel.Text = "Window";
                        break;
					}
            }
            // Slots 1, 2 and 3 read separate arrays, ScanSlot1/2/3ChannelParameter, each indexed
            // [instrument, row]. The three branches differ only in which array they read.
            switch (Global.ScanMeasureMoreSlotIndex[this.index])
            {
                case 1:
                    // Sets the form font for the language and ends the caption with the channel's
                    // CardNumberStr.
                    switch (Global.Languare)
                    {
                        case (int)Global.MULTI_LANGUARE.CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.ENG:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    // Setting SelectedIndex from the designer's -1 raises SelectedIndexChanged,
                    // which sets the same visibility. The explicit assignment keeps the two
                    // consistent either way.
                    if (Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto)
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 0;
                        this.DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 1;
                        this.DelayTimeTextBox.Visible = true;
                    }
                    // The text is filled even in Auto mode, so the stored delay reappears if the
                    // user switches to Time.
                    this.DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    this.AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    // The int is widened to decimal. A value outside the control's 2..100 range
                    // throws ArgumentOutOfRangeException here.
                    this.AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    // AverageMethod and AverageWindow are used directly as list indexes. They must
                    // be -1 or within 0..1 and 0..4 respectively, or the assignment throws.
                    this.AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    this.AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Same steps as slot 1, against ScanSlot2ChannelParameter.
                case 2:
                    switch (Global.Languare)
                    {
                        case (int)Global.MULTI_LANGUARE.CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.ENG:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    if (Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto)
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 0;
                        this.DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 1;
                        this.DelayTimeTextBox.Visible = true;
                    }
                    this.DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    this.AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    this.AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    this.AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    this.AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Same steps as slot 1, against ScanSlot3ChannelParameter.
                case 3:
                    switch (Global.Languare)
                    {
                        case (int)Global.MULTI_LANGUARE.CHT:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.CHS:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.MULTI_LANGUARE.ENG:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    if (Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto)
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 0;
                        this.DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        this.DelayTimeModeComboBox.SelectedIndex = 1;
                        this.DelayTimeTextBox.Visible = true;
                    }
                    this.DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                    this.AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    this.AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    this.AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    this.AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Unknown slot: no channel values are loaded.
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs before the dialog closes with OK and copies the controls into the channel entry for
        /// the current slot and row. When TrigDelayAuto or AverageEnable flips while
        /// Global.ScanMonitorEnableFlag is set for the instrument, it also sets
        /// Global.ScanMonitorChannelOffOnceFlag. This method only ever sets that flag, never clears
        /// it.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            switch (Global.ScanMeasureMoreSlotIndex[this.index])
            {
                case 1:
                    if (this.DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        // Example: stored TrigDelayAuto is false, the user picks Auto, monitoring
                        // is on and the flag is clear, so the flag becomes true. If TrigDelayAuto
                        // was already true or monitoring is off, the flag stays as it was.
                        if (!Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = true;
                    }
                    else if (this.DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        // Mirror case: only a change from Auto to Time raises the flag.
                        if (Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = false;
                    }
                    // The typed text is saved only in Time mode. In Auto mode, TrigDelayStr and
                    // TrigDelay keep their previous values.
                    if (!Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && this.DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr = this.DelayTimeTextBox.Text;
                        // Parsed with en-US, so '.' is the decimal point whatever the system
                        // culture. Text that DelayTimeTextBox_Leave accepted, such as '2e-4',
                        // converts to 0.0002 here.
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelay = Convert.ToDouble(this.DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    // Same change test as the delay mode: the flag rises only when AverageEnable
                    // flips.
                    if (this.AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = false;
                    }
                    // Count, method and window are always copied, and they never raise the monitor
                    // flag even when their values change.
                    Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageCount = (int)this.AverageCountNumericUpDown.Value;
                    Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageMethod = this.AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageWindow = this.AverageWindowComboBox.SelectedIndex;
                    break;
                // Same steps as slot 1, against ScanSlot2ChannelParameter.
                case 2:
                    if (this.DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (!Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = true;
                    }
                    else if (this.DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = false;
                    }
                    if (!Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && this.DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr = this.DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelay = Convert.ToDouble(this.DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (this.AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = false;
                    }
                    Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageCount = (int)this.AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageMethod = this.AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageWindow = this.AverageWindowComboBox.SelectedIndex;
                    break;
                // Same steps as slot 1, against ScanSlot3ChannelParameter.
                case 3:
                    if (this.DelayTimeModeComboBox.SelectedIndex == 0)
                    {
                        if (!Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = true;
                    }
                    else if (this.DelayTimeModeComboBox.SelectedIndex == 1)
                    {
                        if (Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto = false;
                    }
                    if (!Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayAuto && this.DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelayStr = this.DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].TrigDelay = Convert.ToDouble(this.DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (this.AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[this.index] = true;
                        }
                        Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageEnable = false;
                    }
                    Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageCount = (int)this.AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageMethod = this.AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[this.index]].AverageWindow = this.AverageWindowComboBox.SelectedIndex;
                    break;
                // Unknown slot: nothing is written, yet the dialog still closes with OK.
                default:
                    break;
            }
        }

        /// <summary>
        /// Accepts characters that Char.IsNumber reports as numeric, plus '.', 'e', 'E', '+', '-'
        /// and backspace (char 8). Every other key is swallowed by setting Handled. Order is not
        /// checked, so text such as '1e+-' can be typed; DelayTimeTextBox_Leave then rejects it.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = false;
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 'e' || (e.KeyChar == 'E' || e.KeyChar == '+') || (e.KeyChar == '-' || e.KeyChar == 8))
                flag = true;
            else
                flag = false;
            if (!flag)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the text when focus leaves the box. Text that parses is kept, and if it is longer
        /// than 13 characters it is rewritten as '+0.000000E+00'. Text that does not parse is
        /// replaced by the channel's stored TrigDelayStr, and a warning is shown in the current
        /// language.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, System.EventArgs e)
        {
            try
            {
                double NM = 0;
                string _text = this.DelayTimeTextBox.Text;
                int _length = _text.Length;
                // The parse uses en-US, the same culture OkButton_Click converts with.
                bool rtn1 = double.TryParse(_text, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out NM);
                if (rtn1)
                {
                    // Example: '0.000200000000001' (17 characters) parses and becomes
                    // '+2.000000E-04'. '0.0002' (6 characters) is left as typed.
                    if (_length > 13)
                    {
                        _text = NM.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        this.DelayTimeTextBox.Text = _text;
                    }
                }
                else
                {
                    // Restores the saved TrigDelayStr, not the text before editing. After Restore
                    // Defaults, an invalid entry therefore returns to the saved value rather than
                    // 0.0002. An empty box also ends up here, because an empty string does not
                    // parse.
                    switch (Global.ScanMeasureMoreSlotIndex[this.index])
                    {
                    case 1:
                        this.DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                        break;
                    case 2:
                        this.DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                        break;
                    case 3:
                        this.DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[this.index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
                        break;
                    default:
                        break;
                    }
                    // The warning shows the accepted formats: a signed fixed value or a signed
                    // mantissa with an exponent.
                    switch (Global.Languare)
                    {
                        case (int)Global.MULTI_LANGUARE.CHT:
                            MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case (int)Global.MULTI_LANGUARE.CHS:
                            MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                        case (int)Global.MULTI_LANGUARE.ENG:
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the steps above, such as a slot or row index outside the Global
                // arrays, is shown with its message under a title in the current language.
                switch (Global.Languare)
                {
                    case (int)Global.MULTI_LANGUARE.CHT:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.MULTI_LANGUARE.CHS:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.MULTI_LANGUARE.ENG:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }
    }
}
