namespace DAQ_Data_Logger
{
    partial class TEMPAdvanced
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DelayTimeTextBox;
        private System.Windows.Forms.ComboBox DelayTimeModeComboBox;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton AutoZeroOffRadioButton;
        private System.Windows.Forms.RadioButton AutoZeroOnRadioButton;
        private System.Windows.Forms.ComboBox ProbecomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox TypecomboBox;
        private System.Windows.Forms.ComboBox TempUnitComboBox;
        private System.Windows.Forms.ComboBox SimulatedComboBox;
        private System.Windows.Forms.Label SimulatedLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox SimulatedValueTextBox;
        private System.Windows.Forms.Label SimulatedValueLabel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown AverageCountNumericUpDown;
        private System.Windows.Forms.ComboBox AverageWindowComboBox;
        private System.Windows.Forms.Label AverageWindowsLabel;
        private System.Windows.Forms.ComboBox AverageMethodComboBox;
        private System.Windows.Forms.Label AverageMethodLabel;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.CheckBox AverageEnableCheckBox;
        private System.Windows.Forms.Label UserTypeSetupLabel;
        private System.Windows.Forms.Button UserTypeSetupButton;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.UserTypeSetupLabel = new System.Windows.Forms.Label();
            this.UserTypeSetupButton = new System.Windows.Forms.Button();
            this.SimulatedValueTextBox = new System.Windows.Forms.TextBox();
            this.SimulatedValueLabel = new System.Windows.Forms.Label();
            this.SimulatedComboBox = new System.Windows.Forms.ComboBox();
            this.SimulatedLabel = new System.Windows.Forms.Label();
            this.TempUnitComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TypecomboBox = new System.Windows.Forms.ComboBox();
            this.ProbecomboBox = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AutoZeroOffRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoZeroOnRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(282, 361);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(201, 361);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 8;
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
            this.groupBox4.Location = new System.Drawing.Point(12, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(345, 345);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Temperature Setting";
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
            this.groupBox5.Location = new System.Drawing.Point(6, 207);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(333, 78);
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
            this.AverageWindowComboBox.Location = new System.Drawing.Point(235, 46);
            this.AverageWindowComboBox.Name = "AverageWindowComboBox";
            this.AverageWindowComboBox.Size = new System.Drawing.Size(92, 24);
            this.AverageWindowComboBox.TabIndex = 6;
            // 
            // AverageWindowsLabel
            // 
            this.AverageWindowsLabel.AutoSize = true;
            this.AverageWindowsLabel.Location = new System.Drawing.Point(181, 49);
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
            this.AverageMethodComboBox.Location = new System.Drawing.Point(235, 15);
            this.AverageMethodComboBox.Name = "AverageMethodComboBox";
            this.AverageMethodComboBox.Size = new System.Drawing.Size(92, 24);
            this.AverageMethodComboBox.TabIndex = 4;
            // 
            // AverageMethodLabel
            // 
            this.AverageMethodLabel.AutoSize = true;
            this.AverageMethodLabel.Location = new System.Drawing.Point(183, 18);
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
            this.groupBox1.Size = new System.Drawing.Size(333, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel Delay (Seconds)";
            // 
            // DelayTimeTextBox
            // 
            this.DelayTimeTextBox.Location = new System.Drawing.Point(207, 23);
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
            this.DefaultButton.Location = new System.Drawing.Point(217, 306);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.UserTypeSetupLabel);
            this.groupBox2.Controls.Add(this.UserTypeSetupButton);
            this.groupBox2.Controls.Add(this.SimulatedValueTextBox);
            this.groupBox2.Controls.Add(this.SimulatedValueLabel);
            this.groupBox2.Controls.Add(this.SimulatedComboBox);
            this.groupBox2.Controls.Add(this.SimulatedLabel);
            this.groupBox2.Controls.Add(this.TempUnitComboBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.TypecomboBox);
            this.groupBox2.Controls.Add(this.ProbecomboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 90);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(333, 110);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setting";
            // 
            // UserTypeSetupLabel
            // 
            this.UserTypeSetupLabel.AutoSize = true;
            this.UserTypeSetupLabel.Location = new System.Drawing.Point(165, 57);
            this.UserTypeSetupLabel.Name = "UserTypeSetupLabel";
            this.UserTypeSetupLabel.Size = new System.Drawing.Size(66, 16);
            this.UserTypeSetupLabel.TabIndex = 11;
            this.UserTypeSetupLabel.Text = "User Type";
            // 
            // UserTypeSetupButton
            // 
            this.UserTypeSetupButton.Location = new System.Drawing.Point(236, 53);
            this.UserTypeSetupButton.Name = "UserTypeSetupButton";
            this.UserTypeSetupButton.Size = new System.Drawing.Size(91, 24);
            this.UserTypeSetupButton.TabIndex = 10;
            this.UserTypeSetupButton.Text = "Setup";
            this.UserTypeSetupButton.UseVisualStyleBackColor = true;
            this.UserTypeSetupButton.Click += new System.EventHandler(this.UserTypeSetupButton_Click);
            // 
            // SimulatedValueTextBox
            // 
            this.SimulatedValueTextBox.Location = new System.Drawing.Point(77, 84);
            this.SimulatedValueTextBox.Name = "SimulatedValueTextBox";
            this.SimulatedValueTextBox.Size = new System.Drawing.Size(74, 22);
            this.SimulatedValueTextBox.TabIndex = 9;
            this.SimulatedValueTextBox.Visible = false;
            this.SimulatedValueTextBox.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.SimulatedValueTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SimulatedValueTextBox_KeyPress);
            this.SimulatedValueTextBox.Leave += new System.EventHandler(this.SimulatedValueTextBox_Leave);
            // 
            // SimulatedValueLabel
            // 
            this.SimulatedValueLabel.Location = new System.Drawing.Point(3, 81);
            this.SimulatedValueLabel.Name = "SimulatedValueLabel";
            this.SimulatedValueLabel.Size = new System.Drawing.Size(67, 25);
            this.SimulatedValueLabel.TabIndex = 8;
            this.SimulatedValueLabel.Text = "SIM Value";
            this.SimulatedValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SimulatedValueLabel.Visible = false;
            // 
            // SimulatedComboBox
            // 
            this.SimulatedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SimulatedComboBox.Enabled = false;
            this.SimulatedComboBox.FormattingEnabled = true;
            this.SimulatedComboBox.Items.AddRange(new object[] {
            "Auto",
            "Fixed"});
            this.SimulatedComboBox.Location = new System.Drawing.Point(77, 53);
            this.SimulatedComboBox.Name = "SimulatedComboBox";
            this.SimulatedComboBox.Size = new System.Drawing.Size(74, 24);
            this.SimulatedComboBox.TabIndex = 7;
            this.SimulatedComboBox.SelectedIndexChanged += new System.EventHandler(this.SimulatedComboBox_SelectedIndexChanged);
            // 
            // SimulatedLabel
            // 
            this.SimulatedLabel.Location = new System.Drawing.Point(3, 52);
            this.SimulatedLabel.Name = "SimulatedLabel";
            this.SimulatedLabel.Size = new System.Drawing.Size(68, 25);
            this.SimulatedLabel.TabIndex = 6;
            this.SimulatedLabel.Text = "Simulated";
            this.SimulatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TempUnitComboBox
            // 
            this.TempUnitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TempUnitComboBox.FormattingEnabled = true;
            this.TempUnitComboBox.Items.AddRange(new object[] {
            "C",
            "F",
            "K"});
            this.TempUnitComboBox.Location = new System.Drawing.Point(263, 82);
            this.TempUnitComboBox.Name = "TempUnitComboBox";
            this.TempUnitComboBox.Size = new System.Drawing.Size(63, 24);
            this.TempUnitComboBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(216, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = "Unit";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(196, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Probe";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TypecomboBox
            // 
            this.TypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypecomboBox.FormattingEnabled = true;
            this.TypecomboBox.Location = new System.Drawing.Point(236, 23);
            this.TypecomboBox.Name = "TypecomboBox";
            this.TypecomboBox.Size = new System.Drawing.Size(91, 24);
            this.TypecomboBox.TabIndex = 1;
            this.TypecomboBox.SelectedIndexChanged += new System.EventHandler(this.TypecomboBox_SelectedIndexChanged);
            // 
            // ProbecomboBox
            // 
            this.ProbecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProbecomboBox.FormattingEnabled = true;
            this.ProbecomboBox.Items.AddRange(new object[] {
            "TCouple",
            "RTD 2W",
            "RTD 4W",
            "Therm 2W",
            "Therm 4W"});
            this.ProbecomboBox.Location = new System.Drawing.Point(51, 22);
            this.ProbecomboBox.Name = "ProbecomboBox";
            this.ProbecomboBox.Size = new System.Drawing.Size(100, 24);
            this.ProbecomboBox.TabIndex = 0;
            this.ProbecomboBox.SelectedIndexChanged += new System.EventHandler(this.ProbecomboBox_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AutoZeroOffRadioButton);
            this.groupBox3.Controls.Add(this.AutoZeroOnRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(6, 288);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(114, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Zero";
            // 
            // AutoZeroOffRadioButton
            // 
            this.AutoZeroOffRadioButton.Location = new System.Drawing.Point(56, 17);
            this.AutoZeroOffRadioButton.Name = "AutoZeroOffRadioButton";
            this.AutoZeroOffRadioButton.Size = new System.Drawing.Size(42, 25);
            this.AutoZeroOffRadioButton.TabIndex = 1;
            this.AutoZeroOffRadioButton.Text = "Off";
            this.AutoZeroOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoZeroOnRadioButton
            // 
            this.AutoZeroOnRadioButton.Checked = true;
            this.AutoZeroOnRadioButton.Location = new System.Drawing.Point(7, 18);
            this.AutoZeroOnRadioButton.Name = "AutoZeroOnRadioButton";
            this.AutoZeroOnRadioButton.Size = new System.Drawing.Size(43, 25);
            this.AutoZeroOnRadioButton.TabIndex = 0;
            this.AutoZeroOnRadioButton.TabStop = true;
            this.AutoZeroOnRadioButton.Text = "On";
            this.AutoZeroOnRadioButton.UseVisualStyleBackColor = true;
            // 
            // TEMPAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 393);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TEMPAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.TEMPAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
