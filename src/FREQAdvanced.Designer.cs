namespace DAQ_Data_Logger
{
    partial class FREQAdvanced
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.TimeOutComboBox = new System.Windows.Forms.ComboBox();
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
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(247, 294);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(166, 294);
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
            this.groupBox4.Location = new System.Drawing.Point(12, 10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 278);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Freq/Period Setting";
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
            this.DefaultButton.Location = new System.Drawing.Point(182, 240);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TimeOutComboBox);
            this.groupBox2.Location = new System.Drawing.Point(6, 90);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(298, 60);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "TimeOutMode";
            // 
            // TimeOutComboBox
            // 
            this.TimeOutComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeOutComboBox.FormattingEnabled = true;
            this.TimeOutComboBox.Items.AddRange(new object[] {
            "1s",
            "Auto"});
            this.TimeOutComboBox.Location = new System.Drawing.Point(6, 22);
            this.TimeOutComboBox.Name = "TimeOutComboBox";
            this.TimeOutComboBox.Size = new System.Drawing.Size(108, 24);
            this.TimeOutComboBox.TabIndex = 0;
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
            this.groupBox5.Location = new System.Drawing.Point(6, 156);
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
            // FREQAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 331);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FREQAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.FreqAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DelayTimeTextBox;
        private System.Windows.Forms.ComboBox DelayTimeModeComboBox;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox TimeOutComboBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown AverageCountNumericUpDown;
        private System.Windows.Forms.ComboBox AverageWindowComboBox;
        private System.Windows.Forms.Label AverageWindowsLabel;
        private System.Windows.Forms.ComboBox AverageMethodComboBox;
        private System.Windows.Forms.Label AverageMethodLabel;
        private System.Windows.Forms.Label AverageCountLabel;
        private System.Windows.Forms.CheckBox AverageEnableCheckBox;
    }
}
