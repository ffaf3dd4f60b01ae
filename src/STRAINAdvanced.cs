using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// public class STRAINAdvanced inherit <see cref="System.Windows.Forms.Form"/>
    /// STRAIN的詳細介面
    /// </summary>
    /// <example>
    /// STRAIN詳細設定介面
    /// </example>
    public class STRAINAdvanced : Form
    {
        /// <summary>
        /// Container for designer-created components. InitializeComponent here never assigns it, so
        /// it stays null and the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DelayTimeTextBox;
        private System.Windows.Forms.ComboBox DelayTimeModeComboBox;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ConfigComboBox;
        private System.Windows.Forms.ComboBox SenseComboBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton AutoZeroOffRadioButton;
        private System.Windows.Forms.RadioButton AutoZeroOnRadioButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox GageFactorTextBox;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.ComboBox TypeComboBox;
        private System.Windows.Forms.TextBox PoisRatioTextBox;
        private System.Windows.Forms.Label PoisRatioLabel;
        private System.Windows.Forms.ComboBox ExciChannelComboBox;
        private System.Windows.Forms.Label ExciChannelLabel;
        private System.Windows.Forms.TextBox ExciVoltTextBox;
        private System.Windows.Forms.Label ExciVoltLabel;
        private System.Windows.Forms.ComboBox ExcitationComboBox;
        private System.Windows.Forms.Label ExcitationLabel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown AverageCountNumericUpDown;
        private System.Windows.Forms.ComboBox AverageWindowComboBox;
        private System.Windows.Forms.Label AverageWindowsLabel;
        private System.Windows.Forms.ComboBox AverageMethodComboBox;
        private System.Windows.Forms.Label AverageMethodLabel;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.CheckBox AverageEnableCheckBox;
        /// <summary>
        /// Poisson ratio held for the Bridge sense. PoisRatioTextBox is shared with GageOhmsValue,
        /// so while Direct is showing this field, not the text, keeps the Bridge value, and
        /// switching back to Bridge rewrites the text from it. Example: load 0.3, pick Direct so
        /// the box shows ohms, pick Bridge again and the box shows +0.3000.
        /// </summary>
        private double PoisRatioValue;
        /// <summary>
        /// Gage resistance in ohms held for the Direct sense, the counterpart of PoisRatioValue in
        /// the shared box. PoisRatioTextBox_Leave accepts 80 to 1100 into it, DefaultButton_Click
        /// sets 120, and Load copies the channel's StrainGageOhms. Ok writes it back even when
        /// Bridge is selected, so while hidden it keeps its loaded or last accepted value.
        /// </summary>
        private double GageOhmsValue;

        /// <summary>
        /// <see cref="System.Windows.Forms.Form.Dispose(bool)"/>
        /// </summary>
        /// <param name="disposing">
        /// <see cref="bool"/>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is released here; the child controls are released by
            // base.Dispose. The disposing test keeps managed objects untouched when the call comes
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Must run in both cases so the window handle and the Controls collection are
            // released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Windows Form Designer generated code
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ExciChannelComboBox = new System.Windows.Forms.ComboBox();
            this.ExciChannelLabel = new System.Windows.Forms.Label();
            this.ExciVoltTextBox = new System.Windows.Forms.TextBox();
            this.ExciVoltLabel = new System.Windows.Forms.Label();
            this.ExcitationComboBox = new System.Windows.Forms.ComboBox();
            this.ExcitationLabel = new System.Windows.Forms.Label();
            this.PoisRatioTextBox = new System.Windows.Forms.TextBox();
            this.PoisRatioLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.GageFactorTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ConfigComboBox = new System.Windows.Forms.ComboBox();
            this.SenseComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AutoZeroOffRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoZeroOnRadioButton = new System.Windows.Forms.RadioButton();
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
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(247, 399);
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
            this.OkButton.Location = new System.Drawing.Point(166, 399);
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
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 381);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "STRAIN Setting";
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
            this.DefaultButton.Location = new System.Drawing.Point(182, 330);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ExciChannelComboBox);
            this.groupBox2.Controls.Add(this.ExciChannelLabel);
            this.groupBox2.Controls.Add(this.ExciVoltTextBox);
            this.groupBox2.Controls.Add(this.ExciVoltLabel);
            this.groupBox2.Controls.Add(this.ExcitationComboBox);
            this.groupBox2.Controls.Add(this.ExcitationLabel);
            this.groupBox2.Controls.Add(this.PoisRatioTextBox);
            this.groupBox2.Controls.Add(this.PoisRatioLabel);
            this.groupBox2.Controls.Add(this.TypeLabel);
            this.groupBox2.Controls.Add(this.TypeComboBox);
            this.groupBox2.Controls.Add(this.GageFactorTextBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ConfigComboBox);
            this.groupBox2.Controls.Add(this.SenseComboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 90);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(298, 138);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setting";
            // 
            // ExciChannelComboBox
            // 
            this.ExciChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExciChannelComboBox.FormattingEnabled = true;
            this.ExciChannelComboBox.Location = new System.Drawing.Point(218, 109);
            this.ExciChannelComboBox.Name = "ExciChannelComboBox";
            this.ExciChannelComboBox.Size = new System.Drawing.Size(74, 24);
            this.ExciChannelComboBox.TabIndex = 14;
            // 
            // ExciChannelLabel
            // 
            this.ExciChannelLabel.Location = new System.Drawing.Point(144, 108);
            this.ExciChannelLabel.Name = "ExciChannelLabel";
            this.ExciChannelLabel.Size = new System.Drawing.Size(74, 25);
            this.ExciChannelLabel.TabIndex = 13;
            this.ExciChannelLabel.Text = "EXCI Chan.";
            this.ExciChannelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExciVoltTextBox
            // 
            this.ExciVoltTextBox.Location = new System.Drawing.Point(218, 80);
            this.ExciVoltTextBox.Name = "ExciVoltTextBox";
            this.ExciVoltTextBox.Size = new System.Drawing.Size(74, 22);
            this.ExciVoltTextBox.TabIndex = 12;
            this.ExciVoltTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExciVoltTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ExciVoltTextBox_KeyPress);
            this.ExciVoltTextBox.Leave += new System.EventHandler(this.ExciVoltTextBox_Leave);
            // 
            // ExciVoltLabel
            // 
            this.ExciVoltLabel.Location = new System.Drawing.Point(148, 78);
            this.ExciVoltLabel.Name = "ExciVoltLabel";
            this.ExciVoltLabel.Size = new System.Drawing.Size(66, 25);
            this.ExciVoltLabel.TabIndex = 11;
            this.ExciVoltLabel.Text = "EXCI Volt";
            this.ExciVoltLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExcitationComboBox
            // 
            this.ExcitationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExcitationComboBox.Enabled = false;
            this.ExcitationComboBox.FormattingEnabled = true;
            this.ExcitationComboBox.Items.AddRange(new object[] {
            "FIX",
            "EXT"});
            this.ExcitationComboBox.Location = new System.Drawing.Point(218, 51);
            this.ExcitationComboBox.Name = "ExcitationComboBox";
            this.ExcitationComboBox.Size = new System.Drawing.Size(74, 24);
            this.ExcitationComboBox.TabIndex = 10;
            this.ExcitationComboBox.SelectedIndexChanged += new System.EventHandler(this.ExcitationComboBox_SelectedIndexChanged);
            // 
            // ExcitationLabel
            // 
            this.ExcitationLabel.Location = new System.Drawing.Point(148, 50);
            this.ExcitationLabel.Name = "ExcitationLabel";
            this.ExcitationLabel.Size = new System.Drawing.Size(66, 25);
            this.ExcitationLabel.TabIndex = 9;
            this.ExcitationLabel.Text = "Excitation";
            this.ExcitationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PoisRatioTextBox
            // 
            this.PoisRatioTextBox.Location = new System.Drawing.Point(218, 24);
            this.PoisRatioTextBox.MaxLength = 7;
            this.PoisRatioTextBox.Name = "PoisRatioTextBox";
            this.PoisRatioTextBox.Size = new System.Drawing.Size(74, 22);
            this.PoisRatioTextBox.TabIndex = 8;
            this.PoisRatioTextBox.Text = "+0.5000";
            this.PoisRatioTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PoisRatioTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PoisRatioTextBox_KeyPress);
            this.PoisRatioTextBox.Leave += new System.EventHandler(this.PoisRatioTextBox_Leave);
            // 
            // PoisRatioLabel
            // 
            this.PoisRatioLabel.Location = new System.Drawing.Point(148, 22);
            this.PoisRatioLabel.Name = "PoisRatioLabel";
            this.PoisRatioLabel.Size = new System.Drawing.Size(64, 25);
            this.PoisRatioLabel.TabIndex = 7;
            this.PoisRatioLabel.Text = "PoisRatio";
            this.PoisRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PoisRatioLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // TypeLabel
            // 
            this.TypeLabel.Location = new System.Drawing.Point(6, 79);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(44, 25);
            this.TypeLabel.TabIndex = 6;
            this.TypeLabel.Text = "Type";
            this.TypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Location = new System.Drawing.Point(51, 79);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(91, 24);
            this.TypeComboBox.TabIndex = 5;
            this.TypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox_SelectedIndexChanged);
            // 
            // GageFactorTextBox
            // 
            this.GageFactorTextBox.Location = new System.Drawing.Point(74, 109);
            this.GageFactorTextBox.MaxLength = 5;
            this.GageFactorTextBox.Name = "GageFactorTextBox";
            this.GageFactorTextBox.Size = new System.Drawing.Size(68, 22);
            this.GageFactorTextBox.TabIndex = 4;
            this.GageFactorTextBox.Text = "2.000";
            this.GageFactorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GageFactorTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GageFactorTextBox_KeyPress);
            this.GageFactorTextBox.Leave += new System.EventHandler(this.GageFactorTextBox_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(-1, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 25);
            this.label3.TabIndex = 3;
            this.label3.Text = "GageFactor";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "Config";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Sense";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfigComboBox
            // 
            this.ConfigComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConfigComboBox.FormattingEnabled = true;
            this.ConfigComboBox.Location = new System.Drawing.Point(51, 50);
            this.ConfigComboBox.Name = "ConfigComboBox";
            this.ConfigComboBox.Size = new System.Drawing.Size(91, 24);
            this.ConfigComboBox.TabIndex = 1;
            this.ConfigComboBox.SelectedIndexChanged += new System.EventHandler(this.ConfigComboBox_SelectedIndexChanged);
            // 
            // SenseComboBox
            // 
            this.SenseComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "Bridge",
            "Direct"});
            this.SenseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SenseComboBox.FormattingEnabled = true;
            this.SenseComboBox.Items.AddRange(new object[] {
            "Bridge",
            "Direct"});
            this.SenseComboBox.Location = new System.Drawing.Point(51, 22);
            this.SenseComboBox.Name = "SenseComboBox";
            this.SenseComboBox.Size = new System.Drawing.Size(91, 24);
            this.SenseComboBox.TabIndex = 0;
            this.SenseComboBox.SelectedIndexChanged += new System.EventHandler(this.SenseComboBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AutoZeroOffRadioButton);
            this.groupBox3.Controls.Add(this.AutoZeroOnRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(8, 319);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(114, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Zero";
            // 
            // AutoZeroOffRadioButton
            // 
            this.AutoZeroOffRadioButton.Location = new System.Drawing.Point(56, 18);
            this.AutoZeroOffRadioButton.Name = "AutoZeroOffRadioButton";
            this.AutoZeroOffRadioButton.Size = new System.Drawing.Size(42, 25);
            this.AutoZeroOffRadioButton.TabIndex = 1;
            this.AutoZeroOffRadioButton.Text = "Off";
            this.AutoZeroOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoZeroOnRadioButton
            // 
            this.AutoZeroOnRadioButton.Checked = true;
            this.AutoZeroOnRadioButton.Location = new System.Drawing.Point(7, 19);
            this.AutoZeroOnRadioButton.Name = "AutoZeroOnRadioButton";
            this.AutoZeroOnRadioButton.Size = new System.Drawing.Size(43, 25);
            this.AutoZeroOnRadioButton.TabIndex = 0;
            this.AutoZeroOnRadioButton.TabStop = true;
            this.AutoZeroOnRadioButton.Text = "On";
            this.AutoZeroOnRadioButton.UseVisualStyleBackColor = true;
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
            this.groupBox5.Location = new System.Drawing.Point(6, 235);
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
            // STRAINAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 436);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "STRAINAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.STRAINAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Sense index last handled by SenseComboBox_SelectedIndexChanged. The starting -1 means no
        /// sense has been handled yet, which makes the first call always select the first config
        /// entry.
        /// </summary>
        private int SenseSave = -1;
        /// <summary>
        /// Compared in ConfigComboBox_SelectedIndexChanged. It keeps its starting -1 in this class,
        /// so that handler's test is always true and picking any config above index 0 always
        /// selects the first type entry.
        /// </summary>
        private int ConfigSave = -1;
        private int TypeSave = -1;

        /// <summary>
        /// public STRAINAdvanced
        /// STRAINAdvanced的建構子
        /// </summary>
        public STRAINAdvanced()
        {
            // Builds the controls and wires the event handlers only. Channel values are read from
            // Global in STRAINAdvanced_Load, so they reflect the state at the moment the form is
            // shown, not when it is constructed.
            InitializeComponent();
        }

        /// <summary>
        /// private void OkButton_Click
        /// 按下OK按鈕後的事件
        /// </summary>
        /// <param name="sender"><see cref="System.Object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        /// <example>
        /// 將此介面設定的值寫入實際執行使用的參數中
        /// </example>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Ok copies the dialog back into the same row Load read: the table is chosen by the
            // slot number (1, 2 or 3) and the row by Global.ScanMeasureMoreRowIndex[index], both
            // read again now. For any other slot value nothing is written. Cancel has no matching
            // code, so this handler is the only place the dialog changes Global.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                // Each setting below follows one pattern: if the stored value differs from the
                // control while ScanMonitorEnableFlag[index] is set and
                // ScanMonitorChannelOffOnceFlag[index] is still clear, set that flag; then write
                // the control's value. This class sets the flag but never clears it, so the first
                // differing setting raises it and later ones find it already set. With monitoring
                // off, values are written and the flag is left alone.
                case 1:
                    // Only a real change raises the flag. Example: stored false, On checked,
                    // monitoring on and flag clear, so the flag goes true and AutoZeroEnable then
                    // becomes true; had it already been true, only the write happens.
                    if (AutoZeroOnRadioButton.Checked == true)//自動歸零
                    {
                        if(!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else//自動歸零
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    // Index 0 is Auto and 1 is Time. If neither is selected (index -1) both
                    // branches are skipped and TrigDelayAuto keeps its stored value.
                    if (DelayTimeModeComboBox.SelectedIndex == 0)//自動延時
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)//時間延時
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    // Tested after the mode was written, so the delay text is saved only in Time
                    // mode; in Auto the stored TrigDelayStr and TrigDelay keep their old values.
                    // The string is kept for Load and for DelayTimeTextBox_Leave to restore, and
                    // the double is parsed with en-US rules so '.' is the decimal point whatever
                    // the system locale.
                    if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto
                    && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr =
                        DelayTimeTextBox.Text;
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelay =
                        Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    // Sense method is the one setting that also raises
                    // Slot1StrainRangeSpeedUpdateFlag, and it does so whether or not monitoring is
                    // on; the monitor flag inside is raised only under the usual conditions. Index
                    // 0 is Bridge and 1 is Direct in every language, since Load adds the items in
                    // that order.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod != SenseComboBox.SelectedIndex)
                    {
                        if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.Slot1StrainRangeSpeedUpdateFlag[index] = true;
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod = SenseComboBox.SelectedIndex;

                    // Config is stored as a list index, whose meaning depends on the sense: 0 to 2
                    // (Quarter, Half, Full) for Bridge, 0 to 1 (2-wire, 4-wire) for Direct,
                    // because the list is rebuilt per sense.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig != ConfigComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig = ConfigComboBox.SelectedIndex;

                    // Type is an index into the list built by ConfigComboBox_SelectedIndexChanged.
                    // That handler leaves no entry selected for config 0, so after the user picks
                    // Quarter or 2-wire the value written is -1 unless an entry was selected
                    // afterwards.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType != TypeComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseType = TypeComboBox.SelectedIndex;

                    // The gage factor text is parsed with en-US rules and compared as a double.
                    // Because Load shows three decimals, a stored 2.1234 appears as 2.123, and
                    // pressing Ok without any edit stores 2.123 and counts as a change.
                    // GageFactorTextBox_Leave keeps typed text between 0.5 and 5.0.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor != Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US")) 
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor = Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US"));
                    // ExcitationComboBox is disabled in the designer, so the user cannot change
                    // it; this normally writes back the index Load selected (0 FIX, 1 EXT).
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod != ExcitationComboBox.SelectedIndex 
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod = ExcitationComboBox.SelectedIndex;

                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage != Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US")) 
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage = Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US"));

                    // The Poisson ratio and gauge ohms are taken from the PoisRatioValue and
                    // GageOhmsValue fields, not from PoisRatioTextBox. Those fields are set in
                    // STRAINAdvanced_Load, DefaultButton_Click and PoisRatioTextBox_Leave.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio != PoisRatioValue 
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio = PoisRatioValue;

                    // Both the resistance and the Poisson ratio are written whatever Sense shows,
                    // so the one not on screen goes back unchanged unless the user switched Sense
                    // and entered a new value.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms != GageOhmsValue
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot1ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms = GageOhmsValue;

                    // Average enable raises the flag only when the checkbox differs from the
                    // stored value, by the same rule as auto zero.
                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable 
                            && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    // Count, method and window are written without any flag check, so changing
                    // only these three never raises the monitor-off flag. The cast from decimal is
                    // exact because the control shows no decimal places; its range is 2 to the
                    // NumericUpDown default maximum of 100.
                    Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    // Method index: 0 is Measure, 1 is Range.
                    Global.ScanSlot1ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    // Window index into 0.01%, 0.1%, 1%, 10% and NONE, so 1 means 0.1%, the choice
                    // DefaultButton_Click makes.
                    Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;

                // Slot 2 repeats the slot 1 steps against ScanSlot2ChannelParameter and
                // Slot2StrainRangeSpeedUpdateFlag; the three cases must be kept in step whenever a
                // setting is added or changed.
                case 2:
                    if (AutoZeroOnRadioButton.Checked == true)//自動歸零
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else//自動歸零
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    if (DelayTimeModeComboBox.SelectedIndex == 0)//自動延時
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)//時間延時
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto
                    && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr =
                        DelayTimeTextBox.Text;
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelay =
                        Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod != SenseComboBox.SelectedIndex)
                    {
                        if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        // A sense change in slot 2 raises the slot 2 range/speed flag, not the
                        // slot 1 one.
                        Global.Slot2StrainRangeSpeedUpdateFlag[index] = true;
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod = SenseComboBox.SelectedIndex;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig != ConfigComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig = ConfigComboBox.SelectedIndex;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType != TypeComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseType = TypeComboBox.SelectedIndex;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor != Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US"))
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor = Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US"));
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod != ExcitationComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod = ExcitationComboBox.SelectedIndex;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage != Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US"))
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage = Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US"));

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio != PoisRatioValue
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio = PoisRatioValue;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms != GageOhmsValue
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot2ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms = GageOhmsValue;

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable
                            && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot2ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;

                // Slot 3 repeats the same steps against ScanSlot3ChannelParameter.
                case 3:
                    if (AutoZeroOnRadioButton.Checked == true)//自動歸零
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
                    }
                    else//自動歸零
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
                    }
                    if (DelayTimeModeComboBox.SelectedIndex == 0)//自動延時
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
                    }
                    else if (DelayTimeModeComboBox.SelectedIndex == 1)//時間延時
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
                    }
                    if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto
                    && DelayTimeTextBox.Text != null)
                    {
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr =
                        DelayTimeTextBox.Text;
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].TrigDelay =
                        Convert.ToDouble(DelayTimeTextBox.Text, new CultureInfo("en-US"));
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod != SenseComboBox.SelectedIndex)
                    {
                        if (Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        // Slot 3 counterpart of the range/speed update flag.
                        Global.Slot3StrainRangeSpeedUpdateFlag[index] = true;
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod = SenseComboBox.SelectedIndex;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig != ConfigComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig = ConfigComboBox.SelectedIndex;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType != TypeComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainSenseType = TypeComboBox.SelectedIndex;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor != Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US"))
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor = Convert.ToDouble(GageFactorTextBox.Text, new CultureInfo("en-US"));
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod != ExcitationComboBox.SelectedIndex
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod = ExcitationComboBox.SelectedIndex;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage != Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US"))
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                    Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage = Convert.ToDouble(ExciVoltTextBox.Text, new CultureInfo("en-US"));

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio != PoisRatioValue
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                   Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio = PoisRatioValue;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms != GageOhmsValue
                        && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                    {
                        Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                    }
                    Global.ScanSlot3ChannelParameter[index,
                   Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms = GageOhmsValue;

                    if (AverageEnableCheckBox.Checked)
                    {
                        if (!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable
                            && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
                    }
                    else
                    {
                        if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && !Global.ScanMonitorChannelOffOnceFlag[index])
                        {
                            Global.ScanMonitorChannelOffOnceFlag[index] = true;//只予於監視器關閉一次
                        }
                        Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
                    }
                    Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
                    Global.ScanSlot3ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
                    Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

                    break;
                // Any other slot value writes nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// Nothing is written on Cancel: the button's DialogResult is Cancel and only
        /// OkButton_Click copies values into Global, so closing this way drops every edit.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts the controls and the two value fields back to the designer's defaults without
        /// touching Global; the values reach the channel only if Ok is pressed afterwards. Sense,
        /// Config and Type are set in that order because each selection rebuilds the next list
        /// through its handler.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Index 0 is Auto; the mode handler then hides the delay box, which still gets the
            // default text below for a later switch to Time.
            DelayTimeModeComboBox.SelectedIndex = 0;

            AutoZeroOnRadioButton.Checked = true;

            DelayTimeTextBox.Text = "0.0002";

            // If Sense was Direct this fires the Sense handler, which rebuilds the config list,
            // relabels the shared box for the Poisson ratio and fills it from the old
            // PoisRatioValue; the steps below then replace both the field and the text.
            SenseComboBox.SelectedIndex = 0;
            // With Bridge selected, index 0 is Quarter; its handler builds a type list holding
            // only NONE and hides the Poisson controls.
            ConfigComboBox.SelectedIndex = 0;
            // With Bridge and Quarter the type list holds only NONE, so index 0 selects it and Ok
            // then stores 0 rather than -1.
            TypeComboBox.SelectedIndex = 0;
            GageFactorTextBox.Text = "2.000";
            PoisRatioValue = 0.5;
            GageOhmsValue = 120;
            // Formats 0.5 as +0.5000, seven characters, which matches the box's typing limit.
            PoisRatioTextBox.Text = PoisRatioValue.ToString("+0.0000", new CultureInfo("en-US"));
            // Index 0 is FIX, which shows the volt box and hides the channel list.
            ExcitationComboBox.SelectedIndex = 0;
            ExciVoltTextBox.Text = "+5.000";
            AverageEnableCheckBox.Checked = false;
            AverageCountNumericUpDown.Value = 3;
            AverageMethodComboBox.SelectedIndex = 0;
            // Index 1 is the 0.1% window.
            AverageWindowComboBox.SelectedIndex = 1;

        }
       
        /// <summary>
        /// Only Time mode (index 1) needs a delay value, so the box is shown only then; an index of
        /// -1 leaves the visibility as it was.
        /// </summary>
        private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DelayTimeModeComboBox.SelectedIndex == 0)//自動
            {
                DelayTimeTextBox.Visible = false;
            }
            else if (DelayTimeModeComboBox.SelectedIndex == 1)//時間
            {
                DelayTimeTextBox.Visible = true;
            }

        }

        /// <summary>
        /// Instrument index into every Global per-instrument array. It is 0 until Load copies
        /// Global.ScanMeasureMoreInstrumentIndex, and Ok and DelayTimeTextBox_Leave use it from
        /// then on.
        /// </summary>
        private int index = 0;//指向選擇的CH
        /// <summary>
        /// Localizes every caption first and then copies the selected channel's stored values into
        /// the controls. Nothing here writes to Global; the control assignments fire the selection
        /// handlers, which set visibility and rebuild the dependent lists.
        /// </summary>
        private void STRAINAdvanced_Load(object sender, EventArgs e)
        {



            // The instrument index is copied once per opening, but the slot and row are read from
            // Global again each time Ok runs.
            index = Global.ScanMeasureMoreInstrumentIndex;

            // Removes the minimize and maximize buttons from the title bar.
            MinimizeBox = false;
            MaximizeBox = false;

            // The designer already put Bridge and Direct in the list; clearing first keeps exactly
            // two localized entries and puts SelectedIndex back to -1, so assigning the stored
            // sense later raises SelectedIndexChanged.
            SenseComboBox.Items.Clear();

            // Numeric fields keep the Arial font in every language; only captions and localized
            // lists switch fonts.
            DelayTimeTextBox.Font = Global.myFontArial_9_75;
            DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
            PoisRatioTextBox.Font = Global.myFontArial_9_75;

            ExciVoltTextBox.Font = Global.myFontArial_9_75;
            GageFactorTextBox.Font = Global.myFontArial_9_75;

            AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
            AverageMethodComboBox.Font = Global.myFontArial_9_75;
            AverageWindowComboBox.Font = Global.myFontArial_9_75;
            // Language 1 is Traditional Chinese, 2 Simplified Chinese, and 0 or any other value
            // English. Every branch adds the sense items in the same order, so a stored index
            // means the same thing in all languages.
            switch (Global.Languare)
            {
                case 1://繁體中文

                    SenseComboBox.Font = Global.myFontCHT_9_75;
                    SenseComboBox.Items.Add("電橋");
                    SenseComboBox.Items.Add("直接");

                    groupBox5.Font = Global.myFontCHT_9_75;
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    groupBox3.Font = Global.myFontCHT_9_75;
                    groupBox2.Font = Global.myFontCHT_9_75;
                    label1.Font = Global.myFontCHT_9_75;
                    label2.Font = Global.myFontCHT_9_75;
                    TypeLabel.Font = Global.myFontCHT_9_75;
                    label3.Font = Global.myFontCHT_9_75;
                    PoisRatioLabel.Font = Global.myFontCHT_9_75;
                    ExcitationLabel.Font = Global.myFontCHT_9_75;
                    ExciVoltLabel.Font = Global.myFontCHT_9_75;
                    ExciChannelLabel.Font = Global.myFontCHT_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHT_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    // label1 captions the Sense list and label2 the Config list.
                    groupBox5.Text = "平均";
                    groupBox4.Text = "應變設定";
                    groupBox1.Text = "通道延遲（秒）";
                    groupBox3.Text = "自動歸零";
                    groupBox2.Text = "設定";
                    label1.Text = "方法";
                    label2.Text = "配置";
                    TypeLabel.Text = "類型";
                    label3.Text = "應變係數";
                    PoisRatioLabel.Text = "泊松比";
                    ExcitationLabel.Text = "激勵電壓";
                    ExciVoltLabel.Text = "激勵電壓";
                    ExciChannelLabel.Text = "參考通道";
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
                case 2://簡體中文

                    SenseComboBox.Font = Global.myFontCHS_9_75;
                    SenseComboBox.Items.Add("电桥");
                    SenseComboBox.Items.Add("直接");

                    groupBox5.Font = Global.myFontCHS_9_75;
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    groupBox3.Font = Global.myFontCHS_9_75;
                    groupBox2.Font = Global.myFontCHS_9_75;
                    label1.Font = Global.myFontCHS_9_75;
                    label2.Font = Global.myFontCHS_9_75;
                    TypeLabel.Font = Global.myFontCHS_9_75;
                    label3.Font = Global.myFontCHS_9_75;
                    PoisRatioLabel.Font = Global.myFontCHS_9_75;
                    ExcitationLabel.Font = Global.myFontCHS_9_75;
                    ExciVoltLabel.Font = Global.myFontCHS_9_75;
                    ExciChannelLabel.Font = Global.myFontCHS_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontCHS_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    groupBox5.Text = "平均";
                    groupBox4.Text = "应变设定";
                    groupBox1.Text = "通道延迟（秒）";
                    groupBox3.Text = "自动归零";
                    groupBox2.Text = "设定";
                    label1.Text = "方法";
                    label2.Text = "配置";
                    TypeLabel.Text = "类型";
                    label3.Text = "应变系数";
                    PoisRatioLabel.Text = "泊松比";
                    ExcitationLabel.Text = "激励电压";
                    ExciVoltLabel.Text = "激励电压";
                    ExciChannelLabel.Text = "参考通道";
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
                // The English captions repeat the designer's text, so for language 0 the visible
                // change is mainly the font.
                case 0://英語
                default:

                    SenseComboBox.Font = Global.myFontArial_9_75;
                    SenseComboBox.Items.Add("Bridge");
                    SenseComboBox.Items.Add("Direct");

                    groupBox5.Font = Global.myFontArial_9_75;
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    groupBox3.Font = Global.myFontArial_9_75;
                    groupBox2.Font = Global.myFontArial_9_75;
                    label1.Font = Global.myFontArial_9_75;
                    label2.Font = Global.myFontArial_9_75;
                    TypeLabel.Font = Global.myFontArial_9_75;
                    label3.Font = Global.myFontArial_9_75;
                    PoisRatioLabel.Font = Global.myFontArial_9_75;
                    ExcitationLabel.Font = Global.myFontArial_9_75;
                    ExciVoltLabel.Font = Global.myFontArial_9_75;
                    ExciChannelLabel.Font = Global.myFontArial_9_75;
                    AutoZeroOnRadioButton.Font = Global.myFontArial_9_75;
                    AutoZeroOffRadioButton.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    groupBox5.Text = "Average";
                    groupBox4.Text = "STRAIN Setting";
                    groupBox1.Text = "Channel Delay (Seconds)";
                    groupBox3.Text = "Auto Zero";
                    groupBox2.Text = "Setting";
                    label1.Text = "Sense";
                    label2.Text = "Config";
                    TypeLabel.Text = "Type";
                    label3.Text = "GageFactor";
                    PoisRatioLabel.Text = "PoisRatio";
                    ExcitationLabel.Text = "Excitation";
                    ExciVoltLabel.Text = "EXCI Volt";
                    ExciChannelLabel.Text = "EXCI Chan.";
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
            // Slot-specific loading. Only slots 1 to 3 have tables; for any other value the
            // controls keep the designer defaults and the title keeps its designer text.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:

                    // The title names the channel through CardNumberStr, and the form font follows
                    // the language.
                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                        case 2://簡體中文

                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 0://英語
                        default:

                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                    }

                    // Setting the mode fires DelayTimeModeComboBox_SelectedIndexChanged, which
                    // also sets the visibility; the explicit assignment covers the case where the
                    // index did not change and no event fires.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)//"自動"
                    {
                        DelayTimeModeComboBox.SelectedIndex = 0;
                        DelayTimeTextBox.Visible = false;
                    }
                    else
                    {
                        DelayTimeModeComboBox.SelectedIndex = 1;
                        DelayTimeTextBox.Visible = true;

                    }

                    // Loaded in both modes, so switching from Auto to Time shows the last saved
                    // delay string.
                    DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;


                    // Both radio buttons sit in groupBox3, so checking one clears the other.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable == true)
                    {
                        AutoZeroOnRadioButton.Checked = true;
                    }
                    else
                    {
                        AutoZeroOffRadioButton.Checked = true;
                    }

                    // Order matters: setting Sense fires its handler, which fills the Config list
                    // and selects entry 0; only then can the stored config be selected, which in
                    // turn fills the Type list. Each stored index must fit the list it lands in
                    // (Sense 0-1, Config 0-2 for Bridge or 0-1 for Direct, Type as built), or the
                    // SelectedIndex setter throws ArgumentOutOfRangeException.
                    SenseComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod;
                    ConfigComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig;
                    // For any config above 0 the config handler has already chosen entry 0; this
                    // replaces it with the stored type, and the type handler then shows or hides
                    // the Poisson box. For Quarter or Direct the list holds only NONE.
                    TypeComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType;
                    // Three decimals with en-US rules: a stored 2 becomes 2.000, which fits the
                    // five-character typing limit.
                    GageFactorTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor.ToString("0.000", new CultureInfo("en-US"));
                    // Fires ExcitationComboBox_SelectedIndexChanged: 0 shows the volt box, 1 shows
                    // the channel list instead.
                    ExcitationComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod;
                    // The custom format shows a literal plus sign: 5 becomes +5.000.
                    ExciVoltTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage.ToString("+0.000", new CultureInfo("en-US"));

                    // The fields are loaded after Sense was set, so the Sense handler filled the
                    // shared box from the previous field values, which are 0 on a fresh form; the
                    // label and text are therefore set again below from the stored values.
                    PoisRatioValue = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio;
                    GageOhmsValue = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms;
                    // Bridge shows the Poisson ratio and Direct the gage resistance, both in the
                    // same box.
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "PoisRatio";
                                break;
                        }

                        // 0.3 becomes +0.3000.
                        PoisRatioTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio.ToString("+0.0000", new CultureInfo("en-US"));
                    }
                    else
                    {

                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "應變電阻";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "应变电阻";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "Gage Ohms";
                                break;
                        }

                        // Two to four decimals: 120 becomes 120.00 and 350.125 stays 350.125.
                        // MaxLength limits only typing, so a longer loaded value still appears in
                        // full.
                        PoisRatioTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms.ToString("##0.00##", new CultureInfo("en-US"));
                    }

                    // The averaging controls are loaded last. AverageCount must lie between 2 and
                    // 100, or the NumericUpDown Value setter throws ArgumentOutOfRangeException.
                    AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index,
                            Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same loading steps as slot 1, reading ScanSlot2ChannelParameter.
                case 2:

                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                        case 2://簡體中文

                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 0://英語
                        default:

                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)//"自動"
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

                    SenseComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod;
                    ConfigComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig;
                    TypeComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType;
                    GageFactorTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor.ToString("0.000", new CultureInfo("en-US"));
                    ExcitationComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod;
                    ExciVoltTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage.ToString("+0.000", new CultureInfo("en-US"));

                    PoisRatioValue = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio;
                    GageOhmsValue = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms;
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "PoisRatio";
                                break;
                        }

                        PoisRatioTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio.ToString("+0.0000", new CultureInfo("en-US"));
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "應變電阻";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "应变电阻";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "Gage Ohms";
                                break;
                        }

                        PoisRatioTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms.ToString("##0.00##", new CultureInfo("en-US"));
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index,
                       Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;

                // Same loading steps as slot 1, reading ScanSlot3ChannelParameter.
                case 3:


                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                        case 2://簡體中文

                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 0://英語
                        default:

                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;

                            break;
                    }


                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto == true)//"自動"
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

                    SenseComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseMethod;
                    ConfigComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseConfig;
                    TypeComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainSenseType;
                    GageFactorTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageFactor.ToString("0.000", new CultureInfo("en-US"));
                    ExcitationComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltageMethod;
                    ExciVoltTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainBridgeRefVoltage.ToString("+0.000", new CultureInfo("en-US"));

                    PoisRatioValue = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio;
                    GageOhmsValue = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms;
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "泊松比";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "PoisRatio";
                                break;
                        }

                        PoisRatioTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainPoissonRatio.ToString("+0.0000", new CultureInfo("en-US"));
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                PoisRatioLabel.Font = Global.myFontCHT_9_75;
                                PoisRatioLabel.Text = "應變電阻";
                                break;
                            case 2://簡體中文

                                PoisRatioLabel.Font = Global.myFontCHS_9_75;
                                PoisRatioLabel.Text = "应变电阻";
                                break;
                            case 0://英語
                            default:

                                PoisRatioLabel.Font = Global.myFontArial_9_75;
                                PoisRatioLabel.Text = "Gage Ohms";
                                break;
                        }

                        PoisRatioTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].StrainGageOhms.ToString("##0.00##", new CultureInfo("en-US"));
                    }

                    AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index,
                           Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
                    AverageCountNumericUpDown.Value = Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageCount;
                    AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index,
                      Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
                    AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index,
                        Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
                    break;
                // Other slot values load nothing.
                default:
                    break;
            }

        }

        /// <summary>
        /// Rebuilds the Config list for the chosen sense and relabels the shared PoisRatioTextBox:
        /// Bridge shows the Poisson ratio from PoisRatioValue, Direct the resistance from
        /// GageOhmsValue. It runs on user selection and when Load or DefaultButton_Click set the
        /// sense.
        /// </summary>
        private void SenseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Clearing drops the old entries and the selection, so the list always matches the
            // current sense.
            ConfigComboBox.Items.Clear();
            switch (SenseComboBox.SelectedIndex)
            {
                // Bridge offers Quarter, Half and Full at indices 0 to 2. The Poisson box's
                // visibility is left to the config and type handlers, since Quarter and Bending
                // both hide it.
                case 0://Bridge
                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            ConfigComboBox.Font = Global.myFontCHT_9_75;
                            PoisRatioLabel.Font = Global.myFontCHT_9_75;
                            PoisRatioLabel.Text = "泊松比";
                            ConfigComboBox.Items.Add("1/4橋");
                            ConfigComboBox.Items.Add("1/2橋");
                            ConfigComboBox.Items.Add("全橋");
                            break;
                        case 2://簡體中文

                            ConfigComboBox.Font = Global.myFontCHS_9_75;
                            PoisRatioLabel.Font = Global.myFontCHS_9_75;
                            PoisRatioLabel.Text = "泊松比";
                            ConfigComboBox.Items.Add("1/4桥");
                            ConfigComboBox.Items.Add("1/2桥");
                            ConfigComboBox.Items.Add("全桥");
                            break;
                        case 0://英語
                        default:

                            ConfigComboBox.Font = Global.myFontArial_9_75;
                            PoisRatioLabel.Font = Global.myFontArial_9_75;
                            PoisRatioLabel.Text = "PoisRatio";
                            ConfigComboBox.Items.Add("Quarter");
                            ConfigComboBox.Items.Add("Half");
                            ConfigComboBox.Items.Add("Full");
                            break;
                    }

                    // Shows the held ratio: 0.5 becomes +0.5000.
                    PoisRatioTextBox.Text = PoisRatioValue.ToString("+0.0000", new CultureInfo("en-US"));
                    break;
                // Direct offers 2-wire and 4-wire resistance at indices 0 and 1. The resistance
                // box is always shown here, since every direct config uses it.
                case 1://Direct
                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            ConfigComboBox.Font = Global.myFontCHT_9_75;
                            PoisRatioLabel.Font = Global.myFontCHT_9_75;
                            PoisRatioLabel.Text = "應變電阻";
                            ConfigComboBox.Items.Add("兩線電阻");
                            ConfigComboBox.Items.Add("四線電阻");
                            break;
                        case 2://簡體中文

                            ConfigComboBox.Font = Global.myFontCHS_9_75;
                            PoisRatioLabel.Font = Global.myFontCHS_9_75;
                            PoisRatioLabel.Text = "应变电阻";
                            ConfigComboBox.Items.Add("两线电阻");
                            ConfigComboBox.Items.Add("四线电阻");
                            break;
                        case 0://英語
                        default:

                            ConfigComboBox.Font = Global.myFontArial_9_75;
                            PoisRatioLabel.Font = Global.myFontArial_9_75;
                            PoisRatioLabel.Text = "Gage Ohms";
                            ConfigComboBox.Items.Add("2W OHM");
                            ConfigComboBox.Items.Add("4W OHM");
                            break;
                    }

                    // 120 becomes 120.00.
                    PoisRatioTextBox.Text = GageOhmsValue.ToString("##0.00##", new CultureInfo("en-US"));
                    PoisRatioLabel.Visible = true;
                    PoisRatioTextBox.Visible = true;

                    break;
                // No sense selected (index -1): the Bridge list is built, but the shared box and
                // its label are left as they are.
                default:

                    switch (Global.Languare)
                    {
                        case 1://繁體中文

                            ConfigComboBox.Font = Global.myFontCHT_9_75;
                            ConfigComboBox.Items.Add("1/4橋");
                            ConfigComboBox.Items.Add("1/2橋");
                            ConfigComboBox.Items.Add("全橋");
                            break;
                        case 2://簡體中文

                            ConfigComboBox.Font = Global.myFontCHS_9_75;
                            ConfigComboBox.Items.Add("1/4桥");
                            ConfigComboBox.Items.Add("1/2桥");
                            ConfigComboBox.Items.Add("全桥");
                            break;
                        case 0://英語
                        default:

                            ConfigComboBox.Font = Global.myFontArial_9_75;
                            ConfigComboBox.Items.Add("Quarter");
                            ConfigComboBox.Items.Add("Half");
                            ConfigComboBox.Items.Add("Full");
                            break;
                    }
                    break;
            }

            // Selecting entry 0 fires ConfigComboBox_SelectedIndexChanged, which builds the Type
            // list. Example: Bridge to Direct gives SenseSave 0 against index 1, so 2-wire is
            // selected and its branch shows the resistance box and hides the type list.
            if (SenseSave == -1 || SenseSave != SenseComboBox.SelectedIndex)
            {
                ConfigComboBox.SelectedIndex = 0;
            }
            // Recorded after the reset so the next call can tell whether the sense changed.
            SenseSave = SenseComboBox.SelectedIndex;
        }


        /// <summary>
        /// Drops any keystroke other than digits, '.', 'e', 'E', '+', '-' and backspace (8) by
        /// marking it handled. The position is not checked, so text such as 1e+- can be typed;
        /// GageFactorTextBox_Leave parses it and rejects it. char.IsNumber also accepts other
        /// Unicode number characters, which fail the later parse in the same way.
        /// </summary>
        private void GageFactorTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool OK = false;
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))//當輸入為 8 0-9 .
            {
                OK = true;
            }
            else
            {
                OK = false;
            }
            if (!OK)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Checks the text when focus leaves: 0.5 to 5.0 inclusive is kept exactly as typed, so 2.5
        /// stays 2.5 until the next Load formats it. An out-of-range value such as 6 shows a
        /// localized message and resets to 2.000; text that will not parse shows an error and
        /// resets the same way. No field holds the value; Ok parses the text itself.
        /// </summary>
        private void GageFactorTextBox_Leave(object sender, EventArgs e)
        {
            double dd = 0;
            try
            {
                // en-US rules make '.' the decimal point; double.Parse also allows thousands
                // separators, so 1,000 parses as 1000 and the range test then rejects it.
                dd = double.Parse(GageFactorTextBox.Text, new CultureInfo("en-US"));
                if ((dd >= 0.5) && (dd <= 5.0))
                {

                }
                else
                {
                    string s;
                    switch (Global.Languare)//判斷當下字串語言
                    {
                        case 1://繁體中文
                            s = "輸入範圍為 0.5 ~ 5.0(應變係數)";
                            break;
                        case 2://簡體中文
                            s = "输入范围为 0.5 ~ 5.0(应变系数)";
                            break;
                        case 0://英語
                        default:
                            s = "Input Range is  0.5 ~ 5.0(GageFactor)";
                            break;
                    }
                    MessageBox.Show(s);
                    GageFactorTextBox.Text = "2.000";
                }
            }
            catch (System.FormatException Excstd1)//當轉換失敗
            {
                // Reached for empty text or strings such as e or +, which the key filter lets
                // through.
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                GageFactorTextBox.Text = "2.000";
            }

            catch (System.Exception Excstd2)//其他錯誤
            {
                // Any other parse failure shows the exception's own message and also resets the
                // text to 2.000.
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show(Excstd2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show(Excstd2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show(Excstd2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                GageFactorTextBox.Text = "2.000";
            }
        }

        /// <summary>
        /// Rebuilds the Type list and sets the visibility of the type and Poisson/resistance
        /// controls from the config and the current sense. It runs after every config change,
        /// including the one SenseComboBox_SelectedIndexChanged makes.
        /// </summary>
        private void ConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TypeComboBox.Items.Clear();
            switch (ConfigComboBox.SelectedIndex)
            {
                // A Quarter bridge needs no type or Poisson ratio, so both are hidden; for Direct,
                // 2-wire hides only the type list and keeps the resistance box. NONE is added but
                // not selected, so TypeComboBox.SelectedIndex stays -1 here.
                case 0:
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        TypeComboBox.Visible = false;
                        TypeLabel.Visible = false;
                        PoisRatioLabel.Visible = false;
                        PoisRatioTextBox.Visible = false;
                        TypeComboBox.Items.Add("NONE");
                    }
                    else
                    {
                        TypeComboBox.Visible = false;
                        TypeLabel.Visible = false;
                        PoisRatioLabel.Visible = true;
                        PoisRatioTextBox.Visible = true;
                        TypeComboBox.Items.Add("NONE");
                    }

                    break;
                // A Half bridge offers Bending and Poisson; for Direct, index 1 is 4-wire and
                // behaves like 2-wire.
                case 1:
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        TypeComboBox.Visible = true;
                        TypeLabel.Visible = true;
                        PoisRatioLabel.Visible = true;
                        PoisRatioTextBox.Visible = true;

                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                TypeComboBox.Font = Global.myFontCHT_9_75;
                                TypeComboBox.Items.Add("彎曲");
                                TypeComboBox.Items.Add("泊松");
                                break;
                            case 2://簡體中文

                                TypeComboBox.Font = Global.myFontCHS_9_75;
                                TypeComboBox.Items.Add("弯曲");
                                TypeComboBox.Items.Add("泊松");
                                break;

                            case 0://英語
                            default:

                                TypeComboBox.Font = Global.myFontArial_9_75;
                                TypeComboBox.Items.Add("Bending");
                                TypeComboBox.Items.Add("Poisson");
                                break;
                        }

                    }
                    else
                    {
                        TypeComboBox.Visible = false;
                        TypeLabel.Visible = false;
                        PoisRatioLabel.Visible = true;
                        PoisRatioTextBox.Visible = true;
                        TypeComboBox.Items.Add("NONE");
                    }


                    break;
                // A Full bridge adds the combined BendPois type at index 2.
                case 2:
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        TypeComboBox.Visible = true;
                        TypeLabel.Visible = true;
                        PoisRatioLabel.Visible = true;
                        PoisRatioTextBox.Visible = true;

                        switch (Global.Languare)
                        {
                            case 1://繁體中文

                                TypeComboBox.Font = Global.myFontCHT_9_75;
                                TypeComboBox.Items.Add("彎曲");
                                TypeComboBox.Items.Add("泊松");
                                TypeComboBox.Items.Add("彎曲泊松");
                                break;
                            case 2://簡體中文

                                TypeComboBox.Font = Global.myFontCHS_9_75;
                                TypeComboBox.Items.Add("弯曲");
                                TypeComboBox.Items.Add("泊松");
                                TypeComboBox.Items.Add("弯曲泊松");
                                break;
                            case 0://英語
                            default:

                                TypeComboBox.Font = Global.myFontArial_9_75;
                                TypeComboBox.Items.Add("Bending");
                                TypeComboBox.Items.Add("Poisson");
                                TypeComboBox.Items.Add("BendPois");
                                break;
                        }
                    }
                    else
                    {
                        TypeComboBox.Visible = false;
                        TypeLabel.Visible = false;
                        PoisRatioLabel.Visible = true;
                        PoisRatioTextBox.Visible = true;
                        TypeComboBox.Items.Add("NONE");
                    }


                    break;
                // No config selected: everything that depends on it is hidden.
                default:

                    TypeComboBox.Visible = false;
                    TypeLabel.Visible = false;
                    PoisRatioLabel.Visible = false;
                    PoisRatioTextBox.Visible = false;
                    TypeComboBox.Items.Add("NONE");
                    break;
            }
            // Every config above 0 selects the first type entry, which fires
            // TypeComboBox_SelectedIndexChanged. Example: picking a Half bridge shows the Poisson
            // box above, then Bending is selected and the type handler hides it again.
            if (ConfigSave == -1 || ConfigSave != ConfigComboBox.SelectedIndex)
            {
                if (ConfigComboBox.SelectedIndex > 0)
                {
                    TypeComboBox.SelectedIndex = 0;
                }
            }

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refines visibility for the chosen type. The Poisson ratio box is shown only for a Bridge
        /// Half or Full with type Poisson or BendPois; Bending hides it.
        /// </summary>
        private void TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ConfigComboBox.SelectedIndex == 1 || ConfigComboBox.SelectedIndex == 2)
            {
                if (SenseComboBox.SelectedIndex == 0)
                {
                    TypeComboBox.Visible = true;
                    TypeLabel.Visible = true;


                    // 0 is Bending, 1 Poisson, 2 BendPois; -1 or any other value hides the box.
                    switch (TypeComboBox.SelectedIndex)
                    {
                        case 0:
                            PoisRatioLabel.Visible = false;
                            PoisRatioTextBox.Visible = false;
                            break;
                        case 1:
                            PoisRatioLabel.Visible = true;
                            PoisRatioTextBox.Visible = true;
                            break;
                        case 2:
                            PoisRatioLabel.Visible = true;
                            PoisRatioTextBox.Visible = true;
                            break;
                        default:

                            PoisRatioLabel.Visible = false;
                            PoisRatioTextBox.Visible = false;
                            break;
                    }
                }
                else
                {
                    // Direct keeps the resistance box as the config handler left it and only hides
                    // the type list.
                    TypeComboBox.Visible = false;
                    TypeLabel.Visible = false;
                }
            }
            else
            {
                // Quarter or no config: the type list is hidden and the Poisson box keeps the
                // visibility the config handler gave it.
                TypeComboBox.Visible = false;
                TypeLabel.Visible = false;

            }
        }

        /// <summary>
        /// Swaps the excitation inputs: FIX (0) shows the volt value, EXT (1) shows the channel
        /// list, and any other index falls back to the FIX layout.
        /// </summary>
        private void ExcitationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (ExcitationComboBox.SelectedIndex)
            {
                case 0://FIX
                    ExciVoltLabel.Visible = true;
                    ExciVoltTextBox.Visible = true;

                    ExciChannelLabel.Visible = false;
                    ExciChannelComboBox.Visible = false;
                    break;
                case 1:
                    ExciVoltLabel.Visible = false;
                    ExciVoltTextBox.Visible = false;

                    ExciChannelLabel.Visible = true;
                    ExciChannelComboBox.Visible = true;
                    break;
                default:
                    ExciVoltLabel.Visible = true;
                    ExciVoltTextBox.Visible = true;

                    ExciChannelLabel.Visible = false;
                    ExciChannelComboBox.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Same key filter as the gage factor box. MaxLength 7 further limits typing, which fits
        /// +0.5000 or 1100.00.
        /// </summary>
        private void PoisRatioTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool OK = false;
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))//當輸入為 8 0-9 .
            {
                OK = true;
            }
            else
            {
                OK = false;
            }
            if (!OK)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// The allowed range depends on Sense: 0 to 0.5 (Poisson ratio) for Bridge and 80 to 1100
        /// ohms for Direct, both inclusive. Any failure resets the text to "+0.5000" for Bridge or
        /// "120.00" for Direct. Only the text box is checked here.
        /// </summary>
        private void PoisRatioTextBox_Leave(object sender, EventArgs e)
        {
            // The Bridge limits are the defaults; they are set again below from the current sense.
            double dd = 0;
            string s;
            double limit_max = 0.5;
            double limit_min = 0;
            try
            {
                dd = double.Parse(PoisRatioTextBox.Text, new CultureInfo("en-US"));


                // The range follows the sense shown, since the one box holds either value.
                if (SenseComboBox.SelectedIndex == 0)
                {
                    limit_max = 0.5;
                    limit_min = 0;
                }
                else
                {
                    limit_max = 1100;
                    limit_min = 80;
                }
                if ((dd >= limit_min) && (dd <= limit_max))
                {
                    // An in-range value goes into the field the box currently stands for; Ok reads
                    // that field, not the text. Example: Direct with 350 typed sets GageOhmsValue
                    // to 350.
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        PoisRatioValue = dd;
                    }
                    else
                    {
                        GageOhmsValue = dd;
                    }

                }
                else
                {
                    // Out of range, the text is reset to the sense default while the field keeps
                    // its last accepted value.
                    if (SenseComboBox.SelectedIndex == 0)
                    {
                        switch (Global.Languare)//判斷當下字串語言
                        {
                            case 1://繁體中文
                                s = "輸入範圍為 0 ~ 0.5(泊松比)";
                                break;
                            case 2://簡體中文
                                s = "输入范围为 0 ~ 0.5(泊松比)";
                                break;
                            case 0://英語
                            default:
                                s = "Input Range is  0 ~ 0.5(PoisRatio)";
                                break;
                        }

                        MessageBox.Show(s);
                        PoisRatioTextBox.Text = "+0.5000";
                    }
                    else
                    {
                        switch (Global.Languare)//判斷當下字串語言
                        {
                            case 1://繁體中文
                                s = "輸入範圍為 80 ~ 1100(應變電阻)";
                                break;
                            case 2://簡體中文
                                s = "输入范围为 80 ~ 1100(应变电阻)";
                                break;
                            case 0://英語
                            default:
                                s = "Input Range is  80 ~ 1100(GageOhms)";
                                break;
                        }
                        MessageBox.Show(s);
                        PoisRatioTextBox.Text = "120.00";
                    }
                }
            }
            catch (System.FormatException Excstd1)//當轉換失敗
            {
                // Parse failures, such as empty text, show an error and reset the text to the
                // sense default in the same way.
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                if (SenseComboBox.SelectedIndex == 0)
                {
                    PoisRatioTextBox.Text = "+0.5000";
                }
                else
                {
                    PoisRatioTextBox.Text = "120.00";
                }
            }
            catch (System.Exception Excstd2)//其他錯誤
            {
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show(Excstd2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show(Excstd2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show(Excstd2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                if (SenseComboBox.SelectedIndex == 0)
                {
                    PoisRatioTextBox.Text = "+0.5000";
                }
                else
                {
                    PoisRatioTextBox.Text = "120.00";
                }
            }
        }

        /// <summary>
        /// Enter ('\r') validates at once with the same rule as ExciVoltTextBox_Leave: 0.9 to 12
        /// inclusive, otherwise a localized message and +5.000. This handler filters no characters,
        /// so every other key passes unchanged.
        /// </summary>
        private void ExciVoltTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            double dd = 0;
            if (e.KeyChar == '\r')//"Enter"鍵
            {
                try
                {
                    dd = double.Parse(ExciVoltTextBox.Text, new CultureInfo("en-US"));


                    if ((dd >= 0.9) && (dd <= 12))
                    {
                        
                    }
                    else
                    {
                        string s;
                        switch (Global.Languare)//判斷當下字串語言
                        {
                            case 1://繁體中文
                                s = "輸入範圍為 0.9 ~ 12(激勵電壓)";
                                break;
                            case 2://簡體中文
                                s = "输入范围为 0.9 ~ 12(激励电压)";
                                break;
                            case 0://英語
                            default:
                                s = "Input Range is  0.9 ~ 12(EXCI Volt)";
                                break;
                        }
                        MessageBox.Show(s);
                        ExciVoltTextBox.Text = "+5.000";
                    }
                }
                catch (System.FormatException Excstd1)//當轉換失敗
                {
                    switch (Global.Languare)//判斷當下字串語言
                    {
                        case 1://繁體中文
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2://簡體中文
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0://英語
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    ExciVoltTextBox.Text = "+5.000";
                }
                catch (System.Exception Excstd2)//其他錯誤
                {
                    switch (Global.Languare)//判斷當下字串語言
                    {
                        case 1://繁體中文
                            MessageBox.Show(Excstd2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2://簡體中文
                            MessageBox.Show(Excstd2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0://英語
                        default:
                            MessageBox.Show(Excstd2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    ExciVoltTextBox.Text = "+5.000";
                }
            }
        }



        /// <summary>
        /// Runs the same check when focus leaves the box, so a value confirmed with Enter is
        /// checked again. An in-range value stays as typed, such as 3.3, until the next Load
        /// formats it as +3.300.
        /// </summary>
        private void ExciVoltTextBox_Leave(object sender, EventArgs e)
        {
            double dd = 0;
            try
            {
                dd = double.Parse(ExciVoltTextBox.Text, new CultureInfo("en-US"));


                if ((dd >= 0.9) && (dd <= 12))
                {
                    
                }
                else
                {
                    string s;
                    switch (Global.Languare)//判斷當下字串語言
                    {
                        case 1://繁體中文
                            s = "輸入範圍為 0.9 ~ 12(激勵電壓)";
                            break;
                        case 2://簡體中文
                            s = "输入范围为 0.9 ~ 12(激励电压)";
                            break;
                        case 0://英語
                        default:
                            s = "Input Range is  0.9 ~ 12(EXCI Volt)";
                            break;
                    }
                    MessageBox.Show(s);
                    ExciVoltTextBox.Text = "+5.000";
                }
            }
            catch (System.FormatException Excstd1)//當轉換失敗
            {
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                ExciVoltTextBox.Text = "+5.000";
            }
            catch (System.Exception Excstd2)//其他錯誤
            {
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show(Excstd2.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show(Excstd2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show(Excstd2.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                ExciVoltTextBox.Text = "+5.000";
            }
        }
        
        /// <summary>
        /// Same key filter as the gage factor box, so an exponent form such as +1.5E-03 can be
        /// typed.
        /// </summary>
        private void DelayTimeTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool OK = false;
            if ((char.IsNumber(e.KeyChar)) || (e.KeyChar == '.') || (e.KeyChar == 'e') || (e.KeyChar == 'E') || (e.KeyChar == '+') || (e.KeyChar == '-') || (e.KeyChar == 8))//當輸入為 8 0-9 .
            {
                OK = true;
            }
            else
            {
                OK = false;
            }
            if (!OK)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates the delay when focus leaves. A parsable value is kept, with no range limit,
        /// and long text is rewritten in exponent form; anything else is replaced by the saved
        /// TrigDelayStr for the current slot and a warning follows. Ok later stores whatever text
        /// remains.
        /// </summary>
        private void DelayTimeTextBox_Leave(object sender, EventArgs e)
        {
            double dd = 0;
            try
            {
                string DelayTimeTextBoxStr = DelayTimeTextBox.Text;
                int Str1Len = DelayTimeTextBoxStr.Length;
                // Parses with en-US rules, allowing sign, exponent and thousands separators, so
                // 1,000 is accepted as 1000. TryParse reports bad text without throwing.
                Boolean DelayTimeTextBoxBoo = double.TryParse(DelayTimeTextBoxStr, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out dd);
                if (DelayTimeTextBoxBoo)
                {
                    // Text longer than 13 characters is shortened to six decimals in exponent
                    // form: 0.000123456789 (14 characters) becomes +1.234568E-04. Shorter valid
                    // text stays exactly as typed.
                    if (Str1Len > 13)
                    {
                        DelayTimeTextBoxStr = dd.ToString("+0.000000E+00", new CultureInfo("en-US"));
                        DelayTimeTextBox.Text = DelayTimeTextBoxStr;
                    }
                }
                else
                {
                    // Bad text is replaced by the channel's saved delay string; for a slot outside
                    // 1 to 3 the text stays as typed.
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
                    // The warning comes after the restore and shows the accepted formats.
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
            catch (System.Exception Excstd)//其他錯誤
            {
                // Any other exception shows its message and leaves the text as it is.
                switch (Global.Languare)//判斷當下字串語言
                {
                    case 1://繁體中文
                        MessageBox.Show(Excstd.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2://簡體中文
                        MessageBox.Show(Excstd.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0://英語
                    default:
                        MessageBox.Show(Excstd.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
              
            }
        }

     

    }
}
