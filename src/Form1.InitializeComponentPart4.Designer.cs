namespace DAQ_Data_Logger
{
    partial class Form1
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Slot4dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Slot4dataGridView2.Name = "Slot4dataGridView2";
            this.Slot4dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentClick);
            this.Slot4dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellContentDoubleClick);
            this.Slot4dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView2_CellEndEdit);
            this.Slot4dataGridView2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot4dataGridView2_ColumnWidthChanged);
            this.Slot4dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot4dataGridView2_EditingControlShowing);
            this.Slot4dataGridView2.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot4dataGridView2.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot4dataGridView_RowContextMenuStripNeeded);
            this.Slot4dataGridView2.SelectionChanged += new System.EventHandler(this.Slot4dataGridView2_SelectionChanged);
            this.Slot4dataGridView2.SizeChanged += new System.EventHandler(this.Slot4dataGridView2_SizeChanged);
            // 
            // ScanInterval2TabPage
            // 
            this.ScanInterval2TabPage.BackColor = System.Drawing.Color.Lavender;
            this.ScanInterval2TabPage.Controls.Add(this.panel6);
            this.ScanInterval2TabPage.Controls.Add(this.GraphDisplayMode2GroupBox);
            this.ScanInterval2TabPage.Controls.Add(this.LogFileName2GroupBox);
            this.ScanInterval2TabPage.Controls.Add(this.ScanEnd2GroupBox);
            this.ScanInterval2TabPage.Controls.Add(this.ScanStart2GroupBox);
            resources.ApplyResources(this.ScanInterval2TabPage, "ScanInterval2TabPage");
            this.ScanInterval2TabPage.Name = "ScanInterval2TabPage";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel6.Controls.Add(this.AutoGain2GroupBox);
            this.panel6.Controls.Add(this.DataDisplayMode2GroupBox);
            this.panel6.Name = "panel6";
            // 
            // AutoGain2GroupBox
            // 
            this.AutoGain2GroupBox.Controls.Add(this.AutoGainUseSpeed2ComboBox);
            this.AutoGain2GroupBox.Controls.Add(this.AutoGainUseSpeed2Label);
            resources.ApplyResources(this.AutoGain2GroupBox, "AutoGain2GroupBox");
            this.AutoGain2GroupBox.Name = "AutoGain2GroupBox";
            this.AutoGain2GroupBox.TabStop = false;
            // 
            // AutoGainUseSpeed2ComboBox
            // 
            this.AutoGainUseSpeed2ComboBox.FormattingEnabled = true;
            this.AutoGainUseSpeed2ComboBox.Items.AddRange(new object[] {
            resources.GetString("AutoGainUseSpeed2ComboBox.Items"),
            resources.GetString("AutoGainUseSpeed2ComboBox.Items1"),
            resources.GetString("AutoGainUseSpeed2ComboBox.Items2"),
            resources.GetString("AutoGainUseSpeed2ComboBox.Items3"),
            resources.GetString("AutoGainUseSpeed2ComboBox.Items4"),
            resources.GetString("AutoGainUseSpeed2ComboBox.Items5")});
            resources.ApplyResources(this.AutoGainUseSpeed2ComboBox, "AutoGainUseSpeed2ComboBox");
            this.AutoGainUseSpeed2ComboBox.Name = "AutoGainUseSpeed2ComboBox";
            this.AutoGainUseSpeed2ComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoGainUseSpeed2ComboBox_SelectedIndexChanged);
            // 
            // AutoGainUseSpeed2Label
            // 
            resources.ApplyResources(this.AutoGainUseSpeed2Label, "AutoGainUseSpeed2Label");
            this.AutoGainUseSpeed2Label.Name = "AutoGainUseSpeed2Label";
            // 
            // DataDisplayMode2GroupBox
            // 
            this.DataDisplayMode2GroupBox.Controls.Add(this.DataDisplayMode2RadioButton2);
            this.DataDisplayMode2GroupBox.Controls.Add(this.DataDisplayMode1RadioButton2);
            resources.ApplyResources(this.DataDisplayMode2GroupBox, "DataDisplayMode2GroupBox");
            this.DataDisplayMode2GroupBox.Name = "DataDisplayMode2GroupBox";
            this.DataDisplayMode2GroupBox.TabStop = false;
            // 
            // DataDisplayMode2RadioButton2
            // 
            resources.ApplyResources(this.DataDisplayMode2RadioButton2, "DataDisplayMode2RadioButton2");
            this.DataDisplayMode2RadioButton2.Name = "DataDisplayMode2RadioButton2";
            this.DataDisplayMode2RadioButton2.TabStop = true;
            this.DataDisplayMode2RadioButton2.UseVisualStyleBackColor = true;
            // 
            // DataDisplayMode1RadioButton2
            // 
            resources.ApplyResources(this.DataDisplayMode1RadioButton2, "DataDisplayMode1RadioButton2");
            this.DataDisplayMode1RadioButton2.Name = "DataDisplayMode1RadioButton2";
            this.DataDisplayMode1RadioButton2.TabStop = true;
            this.DataDisplayMode1RadioButton2.UseVisualStyleBackColor = true;
            this.DataDisplayMode1RadioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // GraphDisplayMode2GroupBox
            // 
            this.GraphDisplayMode2GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphDisplayMode2GroupBox.Controls.Add(this.GraphRecentBufferSize2NumericUpDown);
            this.GraphDisplayMode2GroupBox.Controls.Add(this.BufferSize2Label);
            this.GraphDisplayMode2GroupBox.Controls.Add(this.GraphRecentRadio2Button);
            resources.ApplyResources(this.GraphDisplayMode2GroupBox, "GraphDisplayMode2GroupBox");
            this.GraphDisplayMode2GroupBox.Name = "GraphDisplayMode2GroupBox";
            this.GraphDisplayMode2GroupBox.TabStop = false;
            // 
            // GraphRecentBufferSize2NumericUpDown
            // 
            resources.ApplyResources(this.GraphRecentBufferSize2NumericUpDown, "GraphRecentBufferSize2NumericUpDown");
            this.GraphRecentBufferSize2NumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.GraphRecentBufferSize2NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.GraphRecentBufferSize2NumericUpDown.Name = "GraphRecentBufferSize2NumericUpDown";
            this.GraphRecentBufferSize2NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // BufferSize2Label
            // 
            resources.ApplyResources(this.BufferSize2Label, "BufferSize2Label");
            this.BufferSize2Label.Name = "BufferSize2Label";
            // 
            // GraphRecentRadio2Button
            // 
            resources.ApplyResources(this.GraphRecentRadio2Button, "GraphRecentRadio2Button");
            this.GraphRecentRadio2Button.Checked = true;
            this.GraphRecentRadio2Button.Name = "GraphRecentRadio2Button";
            this.GraphRecentRadio2Button.TabStop = true;
            this.GraphRecentRadio2Button.UseVisualStyleBackColor = true;
            // 
            // LogFileName2GroupBox
            // 
            this.LogFileName2GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.LogFileName2GroupBox.Controls.Add(this.Directory2Button);
            this.LogFileName2GroupBox.Controls.Add(this.panel7);
            this.LogFileName2GroupBox.Controls.Add(this.LogManualName2RadioButton);
            this.LogFileName2GroupBox.Controls.Add(this.LogTimeName2RadioButton);
            this.LogFileName2GroupBox.Controls.Add(this.LogCountName2RadioButton);
            this.LogFileName2GroupBox.Controls.Add(this.SaveFileName2TextBox);
            this.LogFileName2GroupBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.LogFileName2GroupBox, "LogFileName2GroupBox");
            this.LogFileName2GroupBox.Name = "LogFileName2GroupBox";
            this.LogFileName2GroupBox.TabStop = false;
            // 
            // Directory2Button
            // 
            resources.ApplyResources(this.Directory2Button, "Directory2Button");
            this.Directory2Button.Name = "Directory2Button";
            this.Directory2Button.UseVisualStyleBackColor = true;
            this.Directory2Button.Click += new System.EventHandler(this.Directory2Button_Click);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.LogOfRows2Label);
            this.panel7.Controls.Add(this.LogOfRows2ComboBox);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // LogOfRows2Label
            // 
            resources.ApplyResources(this.LogOfRows2Label, "LogOfRows2Label");
            this.LogOfRows2Label.Name = "LogOfRows2Label";
            // 
            // LogOfRows2ComboBox
            // 
            this.LogOfRows2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogOfRows2ComboBox.FormattingEnabled = true;
            this.LogOfRows2ComboBox.Items.AddRange(new object[] {
            resources.GetString("LogOfRows2ComboBox.Items"),
            resources.GetString("LogOfRows2ComboBox.Items1"),
            resources.GetString("LogOfRows2ComboBox.Items2")});
            resources.ApplyResources(this.LogOfRows2ComboBox, "LogOfRows2ComboBox");
            this.LogOfRows2ComboBox.Name = "LogOfRows2ComboBox";
            // 
            // LogManualName2RadioButton
            // 
            resources.ApplyResources(this.LogManualName2RadioButton, "LogManualName2RadioButton");
            this.LogManualName2RadioButton.Name = "LogManualName2RadioButton";
            this.LogManualName2RadioButton.TabStop = true;
            this.LogManualName2RadioButton.UseVisualStyleBackColor = true;
            // 
            // LogTimeName2RadioButton
            // 
            resources.ApplyResources(this.LogTimeName2RadioButton, "LogTimeName2RadioButton");
            this.LogTimeName2RadioButton.Name = "LogTimeName2RadioButton";
            this.LogTimeName2RadioButton.UseVisualStyleBackColor = true;
            // 
            // LogCountName2RadioButton
            // 
            resources.ApplyResources(this.LogCountName2RadioButton, "LogCountName2RadioButton");
            this.LogCountName2RadioButton.Checked = true;
            this.LogCountName2RadioButton.Name = "LogCountName2RadioButton";
            this.LogCountName2RadioButton.TabStop = true;
            this.LogCountName2RadioButton.UseVisualStyleBackColor = true;
            // 
            // SaveFileName2TextBox
            // 
            resources.ApplyResources(this.SaveFileName2TextBox, "SaveFileName2TextBox");
            this.SaveFileName2TextBox.Name = "SaveFileName2TextBox";
            // 
            // ScanEnd2GroupBox
            // 
            resources.ApplyResources(this.ScanEnd2GroupBox, "ScanEnd2GroupBox");
            this.ScanEnd2GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEnd2DateTimePicker);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndAtTime2RadioButton);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndAtManual2RadioButton);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationSec2Label);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationSec2NumericUpDown);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationMin2Label);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationMin2NumericUpDown);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationHour2Label);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndInterver2NumericUpDown);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDurationHour2NumericUpDown);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndDuration2RadioButton);
            this.ScanEnd2GroupBox.Controls.Add(this.ScanEndAtInterval2RadioButton);
            this.ScanEnd2GroupBox.Name = "ScanEnd2GroupBox";
            this.ScanEnd2GroupBox.TabStop = false;
            // 
            // ScanEnd2DateTimePicker
            // 
            resources.ApplyResources(this.ScanEnd2DateTimePicker, "ScanEnd2DateTimePicker");
            this.ScanEnd2DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanEnd2DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanEnd2DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanEnd2DateTimePicker.Name = "ScanEnd2DateTimePicker";
            // 
            // ScanEndAtTime2RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtTime2RadioButton, "ScanEndAtTime2RadioButton");
            this.ScanEndAtTime2RadioButton.Name = "ScanEndAtTime2RadioButton";
            this.ScanEndAtTime2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndAtManual2RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtManual2RadioButton, "ScanEndAtManual2RadioButton");
            this.ScanEndAtManual2RadioButton.Checked = true;
            this.ScanEndAtManual2RadioButton.Name = "ScanEndAtManual2RadioButton";
            this.ScanEndAtManual2RadioButton.TabStop = true;
            this.ScanEndAtManual2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndDurationSec2Label
            // 
            resources.ApplyResources(this.ScanEndDurationSec2Label, "ScanEndDurationSec2Label");
            this.ScanEndDurationSec2Label.Name = "ScanEndDurationSec2Label";
            // 
            // ScanEndDurationSec2NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationSec2NumericUpDown, "ScanEndDurationSec2NumericUpDown");
            this.ScanEndDurationSec2NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationSec2NumericUpDown.Name = "ScanEndDurationSec2NumericUpDown";
            // 
            // ScanEndDurationMin2Label
            // 
            resources.ApplyResources(this.ScanEndDurationMin2Label, "ScanEndDurationMin2Label");
            this.ScanEndDurationMin2Label.Name = "ScanEndDurationMin2Label";
            // 
            // ScanEndDurationMin2NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationMin2NumericUpDown, "ScanEndDurationMin2NumericUpDown");
            this.ScanEndDurationMin2NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationMin2NumericUpDown.Name = "ScanEndDurationMin2NumericUpDown";
            // 
            // ScanEndDurationHour2Label
            // 
            resources.ApplyResources(this.ScanEndDurationHour2Label, "ScanEndDurationHour2Label");
            this.ScanEndDurationHour2Label.Name = "ScanEndDurationHour2Label";
            // 
            // ScanEndInterver2NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndInterver2NumericUpDown, "ScanEndInterver2NumericUpDown");
            this.ScanEndInterver2NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ScanEndInterver2NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ScanEndInterver2NumericUpDown.Name = "ScanEndInterver2NumericUpDown";
            this.ScanEndInterver2NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ScanEndDurationHour2NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationHour2NumericUpDown, "ScanEndDurationHour2NumericUpDown");
            this.ScanEndDurationHour2NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ScanEndDurationHour2NumericUpDown.Name = "ScanEndDurationHour2NumericUpDown";
            // 
            // ScanEndDuration2RadioButton
            // 
            resources.ApplyResources(this.ScanEndDuration2RadioButton, "ScanEndDuration2RadioButton");
            this.ScanEndDuration2RadioButton.Name = "ScanEndDuration2RadioButton";
            this.ScanEndDuration2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndAtInterval2RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtInterval2RadioButton, "ScanEndAtInterval2RadioButton");
            this.ScanEndAtInterval2RadioButton.Name = "ScanEndAtInterval2RadioButton";
            this.ScanEndAtInterval2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStart2GroupBox
            // 
            resources.ApplyResources(this.ScanStart2GroupBox, "ScanStart2GroupBox");
            this.ScanStart2GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanStart2GroupBox.Controls.Add(this.Interval2GroupBox);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStartAlarm2ComboBox);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStartAtAlarm2RadioButton);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStart2DateTimePicker);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStartAtExtTrigger2RadioButton);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStartAtTime2RadioButton);
            this.ScanStart2GroupBox.Controls.Add(this.ScanStartAtIMM2RadioButton);
            this.ScanStart2GroupBox.Name = "ScanStart2GroupBox";
            this.ScanStart2GroupBox.TabStop = false;
            // 
            // Interval2GroupBox
            // 
            this.Interval2GroupBox.BackColor = System.Drawing.Color.LightGray;
            this.Interval2GroupBox.Controls.Add(this.ScanIntervalms2Label);
            this.Interval2GroupBox.Controls.Add(this.LogIntervalms2NumericUpDown);
            this.Interval2GroupBox.Controls.Add(this.ScanIntervalSec2Label);
            this.Interval2GroupBox.Controls.Add(this.LogIntervalSec2NumericUpDown);
            this.Interval2GroupBox.Controls.Add(this.ScanIntervalMin2Label);
            this.Interval2GroupBox.Controls.Add(this.LogIntervalMin2NumericUpDown);
            this.Interval2GroupBox.Controls.Add(this.ScanIntervalHour2Label);
            this.Interval2GroupBox.Controls.Add(this.LogIntervalHour2NumericUpDown);
            resources.ApplyResources(this.Interval2GroupBox, "Interval2GroupBox");
            this.Interval2GroupBox.Name = "Interval2GroupBox";
            this.Interval2GroupBox.TabStop = false;
            // 
            // ScanIntervalms2Label
            // 
            resources.ApplyResources(this.ScanIntervalms2Label, "ScanIntervalms2Label");
            this.ScanIntervalms2Label.Name = "ScanIntervalms2Label";
            // 
            // LogIntervalms2NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalms2NumericUpDown, "LogIntervalms2NumericUpDown");
            this.LogIntervalms2NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LogIntervalms2NumericUpDown.Name = "LogIntervalms2NumericUpDown";
            // 
            // ScanIntervalSec2Label
            // 
            resources.ApplyResources(this.ScanIntervalSec2Label, "ScanIntervalSec2Label");
            this.ScanIntervalSec2Label.Name = "ScanIntervalSec2Label";
            // 
            // LogIntervalSec2NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalSec2NumericUpDown, "LogIntervalSec2NumericUpDown");
            this.LogIntervalSec2NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalSec2NumericUpDown.Name = "LogIntervalSec2NumericUpDown";
            // 
            // ScanIntervalMin2Label
            // 
            resources.ApplyResources(this.ScanIntervalMin2Label, "ScanIntervalMin2Label");
            this.ScanIntervalMin2Label.Name = "ScanIntervalMin2Label";
            // 
            // LogIntervalMin2NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalMin2NumericUpDown, "LogIntervalMin2NumericUpDown");
            this.LogIntervalMin2NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalMin2NumericUpDown.Name = "LogIntervalMin2NumericUpDown";
            // 
            // ScanIntervalHour2Label
            // 
            resources.ApplyResources(this.ScanIntervalHour2Label, "ScanIntervalHour2Label");
            this.ScanIntervalHour2Label.Name = "ScanIntervalHour2Label";
            // 
            // LogIntervalHour2NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalHour2NumericUpDown, "LogIntervalHour2NumericUpDown");
            this.LogIntervalHour2NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.LogIntervalHour2NumericUpDown.Name = "LogIntervalHour2NumericUpDown";
            // 
            // ScanStartAlarm2ComboBox
            // 
            this.ScanStartAlarm2ComboBox.DisplayMember = "0";
            this.ScanStartAlarm2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ScanStartAlarm2ComboBox, "ScanStartAlarm2ComboBox");
            this.ScanStartAlarm2ComboBox.FormattingEnabled = true;
            this.ScanStartAlarm2ComboBox.Items.AddRange(new object[] {
            resources.GetString("ScanStartAlarm2ComboBox.Items"),
            resources.GetString("ScanStartAlarm2ComboBox.Items1"),
            resources.GetString("ScanStartAlarm2ComboBox.Items2"),
            resources.GetString("ScanStartAlarm2ComboBox.Items3")});
            this.ScanStartAlarm2ComboBox.Name = "ScanStartAlarm2ComboBox";
            // 
            // ScanStartAtAlarm2RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtAlarm2RadioButton, "ScanStartAtAlarm2RadioButton");
            this.ScanStartAtAlarm2RadioButton.Name = "ScanStartAtAlarm2RadioButton";
            this.ScanStartAtAlarm2RadioButton.TabStop = true;
            this.ScanStartAtAlarm2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStart2DateTimePicker
            // 
            resources.ApplyResources(this.ScanStart2DateTimePicker, "ScanStart2DateTimePicker");
            this.ScanStart2DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanStart2DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanStart2DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanStart2DateTimePicker.Name = "ScanStart2DateTimePicker";
            this.ScanStart2DateTimePicker.Value = new System.DateTime(2022, 5, 23, 15, 38, 21, 0);
            // 
            // ScanStartAtExtTrigger2RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtExtTrigger2RadioButton, "ScanStartAtExtTrigger2RadioButton");
            this.ScanStartAtExtTrigger2RadioButton.Name = "ScanStartAtExtTrigger2RadioButton";
            this.ScanStartAtExtTrigger2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStartAtTime2RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtTime2RadioButton, "ScanStartAtTime2RadioButton");
            this.ScanStartAtTime2RadioButton.Name = "ScanStartAtTime2RadioButton";
            this.ScanStartAtTime2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStartAtIMM2RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtIMM2RadioButton, "ScanStartAtIMM2RadioButton");
            this.ScanStartAtIMM2RadioButton.Checked = true;
            this.ScanStartAtIMM2RadioButton.Name = "ScanStartAtIMM2RadioButton";
            this.ScanStartAtIMM2RadioButton.TabStop = true;
            this.ScanStartAtIMM2RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanData2TabPage
            // 
            this.ScanData2TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanData2TabPage.Controls.Add(this.ScanData2dataGridView);
            resources.ApplyResources(this.ScanData2TabPage, "ScanData2TabPage");
            this.ScanData2TabPage.Name = "ScanData2TabPage";
            // 
            // ScanData2dataGridView
            // 
            resources.ApplyResources(this.ScanData2dataGridView, "ScanData2dataGridView");
            this.ScanData2dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScanData2dataGridView.MultiSelect = false;
            this.ScanData2dataGridView.Name = "ScanData2dataGridView";
            this.ScanData2dataGridView.ReadOnly = true;
            this.ScanData2dataGridView.RowTemplate.Height = 24;
            // 
            // ScanDataGraph2TabPage
            // 
            this.ScanDataGraph2TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanDataGraph2TabPage.Controls.Add(this.Graph2TabControl);
            resources.ApplyResources(this.ScanDataGraph2TabPage, "ScanDataGraph2TabPage");
            this.ScanDataGraph2TabPage.Name = "ScanDataGraph2TabPage";
            // 
            // Graph2TabControl
            // 
            resources.ApplyResources(this.Graph2TabControl, "Graph2TabControl");
            this.Graph2TabControl.Controls.Add(this.TrendChart2TabPage);
            this.Graph2TabControl.Controls.Add(this.Histogram2TabPage);
            this.Graph2TabControl.Multiline = true;
            this.Graph2TabControl.Name = "Graph2TabControl";
            this.Graph2TabControl.SelectedIndex = 0;
            // 
            // TrendChart2TabPage
            // 
            this.TrendChart2TabPage.Controls.Add(this.TrendChartCapture2GroupBox);
            this.TrendChart2TabPage.Controls.Add(this.OpenFileGroupBox2);
            this.TrendChart2TabPage.Controls.Add(this.GraphView2ToolPanel);
            this.TrendChart2TabPage.Controls.Add(this.GraphYScale2GroupBox);
            this.TrendChart2TabPage.Controls.Add(this.GraphXScale2GroupBox);
            this.TrendChart2TabPage.Controls.Add(this.TrendChartOption2GroupBox);
            this.TrendChart2TabPage.Controls.Add(this.waveformGraph2);
            resources.ApplyResources(this.TrendChart2TabPage, "TrendChart2TabPage");
            this.TrendChart2TabPage.Name = "TrendChart2TabPage";
            this.TrendChart2TabPage.UseVisualStyleBackColor = true;
            // 
            // TrendChartCapture2GroupBox
            // 
            resources.ApplyResources(this.TrendChartCapture2GroupBox, "TrendChartCapture2GroupBox");
            this.TrendChartCapture2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartCapture2GroupBox.Controls.Add(this.TrendChartCapture2Button);
            this.TrendChartCapture2GroupBox.Name = "TrendChartCapture2GroupBox";
            this.TrendChartCapture2GroupBox.TabStop = false;
            // 
            // TrendChartCapture2Button
            // 
            resources.ApplyResources(this.TrendChartCapture2Button, "TrendChartCapture2Button");
            this.TrendChartCapture2Button.Name = "TrendChartCapture2Button";
            this.TrendChartCapture2Button.UseVisualStyleBackColor = true;
            this.TrendChartCapture2Button.Click += new System.EventHandler(this.ScreenShot2Button_Click);
            // 
            // OpenFileGroupBox2
            // 
            resources.ApplyResources(this.OpenFileGroupBox2, "OpenFileGroupBox2");
            this.OpenFileGroupBox2.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFileGroupBox2.Controls.Add(this.LogTotalCHValueLabel2);
            this.OpenFileGroupBox2.Controls.Add(this.LogTotalCHLabel2);
            this.OpenFileGroupBox2.Controls.Add(this.LogTotalCountLabel2);
            this.OpenFileGroupBox2.Controls.Add(this.LogTotalLabel2);
            this.OpenFileGroupBox2.Controls.Add(this.LogOpenCurrentFileButton2);
            this.OpenFileGroupBox2.Controls.Add(this.LogOpenFileButton2);
            this.OpenFileGroupBox2.Controls.Add(this.OpenFileNameLabel2);
            this.OpenFileGroupBox2.Controls.Add(this.FileNamelabel2);
            this.OpenFileGroupBox2.Controls.Add(this.LogViewToolStrip2);
            this.OpenFileGroupBox2.Name = "OpenFileGroupBox2";
            this.OpenFileGroupBox2.TabStop = false;
            // 
            // LogTotalCHValueLabel2
            // 
            resources.ApplyResources(this.LogTotalCHValueLabel2, "LogTotalCHValueLabel2");
            this.LogTotalCHValueLabel2.Name = "LogTotalCHValueLabel2";
            // 
            // LogTotalCHLabel2
            // 
            resources.ApplyResources(this.LogTotalCHLabel2, "LogTotalCHLabel2");
            this.LogTotalCHLabel2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCHLabel2.Name = "LogTotalCHLabel2";
            // 
            // LogTotalCountLabel2
            // 
            resources.ApplyResources(this.LogTotalCountLabel2, "LogTotalCountLabel2");
            this.LogTotalCountLabel2.Name = "LogTotalCountLabel2";
            // 
            // LogTotalLabel2
            // 
            resources.ApplyResources(this.LogTotalLabel2, "LogTotalLabel2");
            this.LogTotalLabel2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalLabel2.Name = "LogTotalLabel2";
            // 
            // LogOpenCurrentFileButton2
            // 
            resources.ApplyResources(this.LogOpenCurrentFileButton2, "LogOpenCurrentFileButton2");
            this.LogOpenCurrentFileButton2.Name = "LogOpenCurrentFileButton2";
            this.LogOpenCurrentFileButton2.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFileButton2.Click += new System.EventHandler(this.LogOpenCurrentFileButton2_Click);
            // 
            // LogOpenFileButton2
            // 
            resources.ApplyResources(this.LogOpenFileButton2, "LogOpenFileButton2");
            this.LogOpenFileButton2.Name = "LogOpenFileButton2";
            this.LogOpenFileButton2.UseVisualStyleBackColor = true;
            this.LogOpenFileButton2.Click += new System.EventHandler(this.LogOpenFileButton2_Click);
            // 
            // OpenFileNameLabel2
            // 
            resources.ApplyResources(this.OpenFileNameLabel2, "OpenFileNameLabel2");
            this.OpenFileNameLabel2.Name = "OpenFileNameLabel2";
            // 
            // FileNamelabel2
            // 
            resources.ApplyResources(this.FileNamelabel2, "FileNamelabel2");
            this.FileNamelabel2.Name = "FileNamelabel2";
            // 
            // LogViewToolStrip2
            // 
            this.LogViewToolStrip2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.LogViewToolStrip2, "LogViewToolStrip2");
            this.LogViewToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LogViewToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFileToolStripButton2,
            this.toolStripSeparator15,
            this.LogViewPageMaxNumberToolStripComboBox2,
            this.toolStripSeparator16,
            this.LogViewFirstPageToolStripButton2,
            this.LogViewPrevPageToolStripButton2,
            this.LogViewNextPageToolStripButton2,
            this.LogViewLastPageToolStripButton2,
            this.LogViewPageToolStripLabel2,
            this.toolStripSeparator17,
            this.LogViewPageToolStripTextBox2,
            this.toolStripLabel10,
            this.LogTotalPageToolStripLabel2});
            this.LogViewToolStrip2.Name = "LogViewToolStrip2";
            this.LogViewToolStrip2.TabStop = true;
            // 
            // LogOpenFileToolStripButton2
            // 
            this.LogOpenFileToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFileToolStripButton2, "LogOpenFileToolStripButton2");
            this.LogOpenFileToolStripButton2.Name = "LogOpenFileToolStripButton2";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // LogViewPageMaxNumberToolStripComboBox2
            // 
            resources.ApplyResources(this.LogViewPageMaxNumberToolStripComboBox2, "LogViewPageMaxNumberToolStripComboBox2");
            this.LogViewPageMaxNumberToolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumberToolStripComboBox2.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumberToolStripComboBox2.Items"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox2.Items1"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox2.Items2"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox2.Items3"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox2.Items4")});
            this.LogViewPageMaxNumberToolStripComboBox2.Name = "LogViewPageMaxNumberToolStripComboBox2";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // LogViewFirstPageToolStripButton2
            // 
            resources.ApplyResources(this.LogViewFirstPageToolStripButton2, "LogViewFirstPageToolStripButton2");
            this.LogViewFirstPageToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPageToolStripButton2.Name = "LogViewFirstPageToolStripButton2";
            // 
            // LogViewPrevPageToolStripButton2
            // 
            resources.ApplyResources(this.LogViewPrevPageToolStripButton2, "LogViewPrevPageToolStripButton2");
            this.LogViewPrevPageToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPageToolStripButton2.Name = "LogViewPrevPageToolStripButton2";
            // 
            // LogViewNextPageToolStripButton2
            // 
            resources.ApplyResources(this.LogViewNextPageToolStripButton2, "LogViewNextPageToolStripButton2");
            this.LogViewNextPageToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPageToolStripButton2.Name = "LogViewNextPageToolStripButton2";
            // 
            // LogViewLastPageToolStripButton2
            // 
            resources.ApplyResources(this.LogViewLastPageToolStripButton2, "LogViewLastPageToolStripButton2");
            this.LogViewLastPageToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPageToolStripButton2.Name = "LogViewLastPageToolStripButton2";
            // 
            // LogViewPageToolStripLabel2
            // 
            this.LogViewPageToolStripLabel2.Name = "LogViewPageToolStripLabel2";
            resources.ApplyResources(this.LogViewPageToolStripLabel2, "LogViewPageToolStripLabel2");
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // LogViewPageToolStripTextBox2
            // 
            this.LogViewPageToolStripTextBox2.Name = "LogViewPageToolStripTextBox2";
            resources.ApplyResources(this.LogViewPageToolStripTextBox2, "LogViewPageToolStripTextBox2");
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            resources.ApplyResources(this.toolStripLabel10, "toolStripLabel10");
            // 
            // LogTotalPageToolStripLabel2
            // 
            this.LogTotalPageToolStripLabel2.Name = "LogTotalPageToolStripLabel2";
            resources.ApplyResources(this.LogTotalPageToolStripLabel2, "LogTotalPageToolStripLabel2");
            // 
            // GraphView2ToolPanel
            // 
            resources.ApplyResources(this.GraphView2ToolPanel, "GraphView2ToolPanel");
            this.GraphView2ToolPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphView2ToolPanel.Controls.Add(this.SecCursorChannel2ComboBox);
            this.GraphView2ToolPanel.Controls.Add(this.PriCursorChannel2ComboBox);
            this.GraphView2ToolPanel.Controls.Add(this.GraphView2ToolStrip);
            this.GraphView2ToolPanel.Controls.Add(this.SecCursorValue2TextBox);
            this.GraphView2ToolPanel.Controls.Add(this.PriCursorValue2Label);
            this.GraphView2ToolPanel.Controls.Add(this.PriCursorValue2TextBox);
            this.GraphView2ToolPanel.Controls.Add(this.SecCursorValue2Label);
            this.GraphView2ToolPanel.Name = "GraphView2ToolPanel";
            // 
            // SecCursorChannel2ComboBox
            // 
            this.SecCursorChannel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecCursorChannel2ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.SecCursorChannel2ComboBox, "SecCursorChannel2ComboBox");
            this.SecCursorChannel2ComboBox.Name = "SecCursorChannel2ComboBox";
            // 
            // PriCursorChannel2ComboBox
            // 
            this.PriCursorChannel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriCursorChannel2ComboBox.FormattingEnabled = true;
            this.PriCursorChannel2ComboBox.Items.AddRange(new object[] {
            resources.GetString("PriCursorChannel2ComboBox.Items"),
            resources.GetString("PriCursorChannel2ComboBox.Items1")});
            resources.ApplyResources(this.PriCursorChannel2ComboBox, "PriCursorChannel2ComboBox");
            this.PriCursorChannel2ComboBox.Name = "PriCursorChannel2ComboBox";
            // 
            // GraphView2ToolStrip
            // 
            resources.ApplyResources(this.GraphView2ToolStrip, "GraphView2ToolStrip");
            this.GraphView2ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphView2ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GraphView2ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.GraphView2ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PriXCursor2ToolStripButton,
            this.SecXCursor2ToolStripButton,
            this.toolStripSeparator18,
            this.PanX2ToolStripButton,
            this.ZoomX2ToolStripButton,
            this.ZoomOut2ToolStripButton,
            this.toolStripSeparator19});
            this.GraphView2ToolStrip.Name = "GraphView2ToolStrip";
            // 
            // PriXCursor2ToolStripButton
            // 
            resources.ApplyResources(this.PriXCursor2ToolStripButton, "PriXCursor2ToolStripButton");
            this.PriXCursor2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PriXCursor2ToolStripButton.Name = "PriXCursor2ToolStripButton";
            // 
            // SecXCursor2ToolStripButton
            // 
            resources.ApplyResources(this.SecXCursor2ToolStripButton, "SecXCursor2ToolStripButton");
            this.SecXCursor2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SecXCursor2ToolStripButton.Name = "SecXCursor2ToolStripButton";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // PanX2ToolStripButton
            // 
            resources.ApplyResources(this.PanX2ToolStripButton, "PanX2ToolStripButton");
            this.PanX2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PanX2ToolStripButton.Name = "PanX2ToolStripButton";
            // 
            // ZoomX2ToolStripButton
            // 
            resources.ApplyResources(this.ZoomX2ToolStripButton, "ZoomX2ToolStripButton");
            this.ZoomX2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomX2ToolStripButton.Name = "ZoomX2ToolStripButton";
            // 
            // ZoomOut2ToolStripButton
            // 
            resources.ApplyResources(this.ZoomOut2ToolStripButton, "ZoomOut2ToolStripButton");
            this.ZoomOut2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOut2ToolStripButton.Name = "ZoomOut2ToolStripButton";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // SecCursorValue2TextBox
            // 
            this.SecCursorValue2TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SecCursorValue2TextBox, "SecCursorValue2TextBox");
            this.SecCursorValue2TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.SecCursorValue2TextBox.Name = "SecCursorValue2TextBox";
            this.SecCursorValue2TextBox.ReadOnly = true;
            // 
            // PriCursorValue2Label
            // 
            resources.ApplyResources(this.PriCursorValue2Label, "PriCursorValue2Label");
            this.PriCursorValue2Label.BackColor = System.Drawing.Color.Gainsboro;
            this.PriCursorValue2Label.ForeColor = System.Drawing.Color.Blue;
            this.PriCursorValue2Label.Name = "PriCursorValue2Label";
            // 
            // PriCursorValue2TextBox
            // 
            this.PriCursorValue2TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.PriCursorValue2TextBox, "PriCursorValue2TextBox");
            this.PriCursorValue2TextBox.ForeColor = System.Drawing.Color.Lime;
            this.PriCursorValue2TextBox.Name = "PriCursorValue2TextBox";
            this.PriCursorValue2TextBox.ReadOnly = true;
            // 
            // SecCursorValue2Label
            // 
            resources.ApplyResources(this.SecCursorValue2Label, "SecCursorValue2Label");
            this.SecCursorValue2Label.BackColor = System.Drawing.Color.Gainsboro;
            this.SecCursorValue2Label.ForeColor = System.Drawing.Color.Red;
            this.SecCursorValue2Label.Name = "SecCursorValue2Label";
            // 
            // GraphYScale2GroupBox
            // 
            resources.ApplyResources(this.GraphYScale2GroupBox, "GraphYScale2GroupBox");
            this.GraphYScale2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphYScale2GroupBox.Controls.Add(this.panel9);
            this.GraphYScale2GroupBox.Controls.Add(this.GraphPriYScaleHigh2Label);
            this.GraphYScale2GroupBox.Controls.Add(this.GraphPriYScaleHighScale2TextBox);
            this.GraphYScale2GroupBox.Controls.Add(this.GraphPriYScaleLow2Label);
            this.GraphYScale2GroupBox.Controls.Add(this.GraphPriYScaleLowScale2TextBox);
            this.GraphYScale2GroupBox.Name = "GraphYScale2GroupBox";
            this.GraphYScale2GroupBox.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.GraphPriYScaleAuto2CheckBox);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // GraphPriYScaleAuto2CheckBox
            // 
            resources.ApplyResources(this.GraphPriYScaleAuto2CheckBox, "GraphPriYScaleAuto2CheckBox");
            this.GraphPriYScaleAuto2CheckBox.Checked = true;
            this.GraphPriYScaleAuto2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriYScaleAuto2CheckBox.Name = "GraphPriYScaleAuto2CheckBox";
            this.GraphPriYScaleAuto2CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphPriYScaleHigh2Label
            // 
            resources.ApplyResources(this.GraphPriYScaleHigh2Label, "GraphPriYScaleHigh2Label");
            this.GraphPriYScaleHigh2Label.Name = "GraphPriYScaleHigh2Label";
            // 
            // GraphPriYScaleHighScale2TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleHighScale2TextBox, "GraphPriYScaleHighScale2TextBox");
            this.GraphPriYScaleHighScale2TextBox.Name = "GraphPriYScaleHighScale2TextBox";
            // 
            // GraphPriYScaleLow2Label
            // 
            resources.ApplyResources(this.GraphPriYScaleLow2Label, "GraphPriYScaleLow2Label");
            this.GraphPriYScaleLow2Label.Name = "GraphPriYScaleLow2Label";
            // 
            // GraphPriYScaleLowScale2TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleLowScale2TextBox, "GraphPriYScaleLowScale2TextBox");
            this.GraphPriYScaleLowScale2TextBox.Name = "GraphPriYScaleLowScale2TextBox";
            // 
            // GraphXScale2GroupBox
            // 
            resources.ApplyResources(this.GraphXScale2GroupBox, "GraphXScale2GroupBox");
            this.GraphXScale2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphXScale2GroupBox.Controls.Add(this.panel10);
            this.GraphXScale2GroupBox.Controls.Add(this.GraphXScaleHigh2Label);
            this.GraphXScale2GroupBox.Controls.Add(this.GraphXScaleLow2Label);
            this.GraphXScale2GroupBox.Controls.Add(this.GraphXScaleHighScale2TextBox);
            this.GraphXScale2GroupBox.Controls.Add(this.GraphXScaleLowScale2TextBox);
            this.GraphXScale2GroupBox.Name = "GraphXScale2GroupBox";
            this.GraphXScale2GroupBox.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.GraphPriXScaleAuto2CheckBox);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // GraphPriXScaleAuto2CheckBox
            // 
            resources.ApplyResources(this.GraphPriXScaleAuto2CheckBox, "GraphPriXScaleAuto2CheckBox");
            this.GraphPriXScaleAuto2CheckBox.Checked = true;
            this.GraphPriXScaleAuto2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriXScaleAuto2CheckBox.Name = "GraphPriXScaleAuto2CheckBox";
            this.GraphPriXScaleAuto2CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphXScaleHigh2Label
            // 
            resources.ApplyResources(this.GraphXScaleHigh2Label, "GraphXScaleHigh2Label");
            this.GraphXScaleHigh2Label.Name = "GraphXScaleHigh2Label";
            // 
            // GraphXScaleLow2Label
            // 
            resources.ApplyResources(this.GraphXScaleLow2Label, "GraphXScaleLow2Label");
            this.GraphXScaleLow2Label.Name = "GraphXScaleLow2Label";
            // 
            // GraphXScaleHighScale2TextBox
            // 
            resources.ApplyResources(this.GraphXScaleHighScale2TextBox, "GraphXScaleHighScale2TextBox");
            this.GraphXScaleHighScale2TextBox.Name = "GraphXScaleHighScale2TextBox";
            // 
            // GraphXScaleLowScale2TextBox
            // 
            resources.ApplyResources(this.GraphXScaleLowScale2TextBox, "GraphXScaleLowScale2TextBox");
            this.GraphXScaleLowScale2TextBox.Name = "GraphXScaleLowScale2TextBox";
            // 
            // TrendChartOption2GroupBox
            // 
            resources.ApplyResources(this.TrendChartOption2GroupBox, "TrendChartOption2GroupBox");
            this.TrendChartOption2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartOption2GroupBox.Controls.Add(this.Channels2Button);
            this.TrendChartOption2GroupBox.Name = "TrendChartOption2GroupBox";
            this.TrendChartOption2GroupBox.TabStop = false;
            // 
            // Channels2Button
            // 
            resources.ApplyResources(this.Channels2Button, "Channels2Button");
            this.Channels2Button.Name = "Channels2Button";
            this.Channels2Button.UseVisualStyleBackColor = true;
            this.Channels2Button.Click += new System.EventHandler(this.Channels2Button_Click);
            // 
            // waveformGraph2
            // 
            resources.ApplyResources(this.waveformGraph2, "waveformGraph2");
            this.waveformGraph2.BindingMethod = ((NationalInstruments.UI.BindableWaveformGraphMethod)(7));
            this.waveformGraph2.CanShowFocus = true;
            this.waveformGraph2.Caption = "TrendChart2";
            this.waveformGraph2.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.X2Cursor1,
            this.X2Cursor2});
            this.waveformGraph2.HoverInterval = System.TimeSpan.Parse("00:00:00.0010000");
            this.waveformGraph2.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)(((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) 
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint)));
            this.waveformGraph2.Name = "waveformGraph2";
            this.waveformGraph2.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot2});
            this.waveformGraph2.UseColorGenerator = true;
            this.waveformGraph2.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.waveformGraph2.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            // 
            // X2Cursor1
            // 
            this.X2Cursor1.Color = System.Drawing.Color.Lime;
            this.X2Cursor1.Plot = this.waveformPlot2;
            this.X2Cursor1.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // waveformPlot2
            // 
            this.waveformPlot2.ToolTipsEnabled = true;
            this.waveformPlot2.XAxis = this.xAxis2;
            this.waveformPlot2.YAxis = this.yAxis3;
            // 
            // xAxis2
            // 
            this.xAxis2.EditRangeElapsedTimeFormat = "mm\\:ss";
            // 
            // X2Cursor2
            // 
            this.X2Cursor2.Color = System.Drawing.Color.Red;
            this.X2Cursor2.Plot = this.waveformPlot2;
            this.X2Cursor2.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // Histogram2TabPage
            // 
            this.Histogram2TabPage.Controls.Add(this.OpenFile1GroupBox2);
            this.Histogram2TabPage.Controls.Add(this.panel11);
            this.Histogram2TabPage.Controls.Add(this.HistogramBins2GroupBox);
            this.Histogram2TabPage.Controls.Add(this.Histogram2GroupBox);
            this.Histogram2TabPage.Controls.Add(this.scatterGraph2);
            resources.ApplyResources(this.Histogram2TabPage, "Histogram2TabPage");
            this.Histogram2TabPage.Name = "Histogram2TabPage";
            this.Histogram2TabPage.UseVisualStyleBackColor = true;
            // 
            // OpenFile1GroupBox2
            // 
            resources.ApplyResources(this.OpenFile1GroupBox2, "OpenFile1GroupBox2");
            this.OpenFile1GroupBox2.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFile1GroupBox2.Controls.Add(this.LogTotal1Label2);
            this.OpenFile1GroupBox2.Controls.Add(this.LogTotalCHValue1Label2);
            this.OpenFile1GroupBox2.Controls.Add(this.LogTotalCount1Label2);
            this.OpenFile1GroupBox2.Controls.Add(this.LogTotalCH1Label2);
            this.OpenFile1GroupBox2.Controls.Add(this.label27);
            this.OpenFile1GroupBox2.Controls.Add(this.LogOpenCurrentFile1Button2);
            this.OpenFile1GroupBox2.Controls.Add(this.LogOpenFile1Button2);
            this.OpenFile1GroupBox2.Controls.Add(this.OpenFileName1Label2);
            this.OpenFile1GroupBox2.Controls.Add(this.FileName1label2);
            this.OpenFile1GroupBox2.Controls.Add(this.toolStrip4);
            this.OpenFile1GroupBox2.Name = "OpenFile1GroupBox2";
            this.OpenFile1GroupBox2.TabStop = false;
            // 
            // LogTotal1Label2
            // 
            resources.ApplyResources(this.LogTotal1Label2, "LogTotal1Label2");
            this.LogTotal1Label2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotal1Label2.Name = "LogTotal1Label2";
            // 
            // LogTotalCHValue1Label2
            // 
            resources.ApplyResources(this.LogTotalCHValue1Label2, "LogTotalCHValue1Label2");
            this.LogTotalCHValue1Label2.Name = "LogTotalCHValue1Label2";
            // 
            // LogTotalCount1Label2
            // 
            resources.ApplyResources(this.LogTotalCount1Label2, "LogTotalCount1Label2");
            this.LogTotalCount1Label2.Name = "LogTotalCount1Label2";
            // 
            // LogTotalCH1Label2
            // 
            resources.ApplyResources(this.LogTotalCH1Label2, "LogTotalCH1Label2");
            this.LogTotalCH1Label2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCH1Label2.Name = "LogTotalCH1Label2";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label27.Name = "label27";
            // 
            // LogOpenCurrentFile1Button2
            // 
            resources.ApplyResources(this.LogOpenCurrentFile1Button2, "LogOpenCurrentFile1Button2");
            this.LogOpenCurrentFile1Button2.Name = "LogOpenCurrentFile1Button2";
            this.LogOpenCurrentFile1Button2.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFile1Button2.Click += new System.EventHandler(this.LogOpenCurrentFile1Button2_Click);
            // 
            // LogOpenFile1Button2
            // 
            resources.ApplyResources(this.LogOpenFile1Button2, "LogOpenFile1Button2");
            this.LogOpenFile1Button2.Name = "LogOpenFile1Button2";
            this.LogOpenFile1Button2.UseVisualStyleBackColor = true;
            this.LogOpenFile1Button2.Click += new System.EventHandler(this.LogOpenFile1Button2_Click);
            // 
            // OpenFileName1Label2
            // 
            resources.ApplyResources(this.OpenFileName1Label2, "OpenFileName1Label2");
            this.OpenFileName1Label2.Name = "OpenFileName1Label2";
            // 
            // FileName1label2
            // 
            resources.ApplyResources(this.FileName1label2, "FileName1label2");
            this.FileName1label2.Name = "FileName1label2";
            // 
            // toolStrip4
            // 
            this.toolStrip4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.toolStrip4, "toolStrip4");
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFile1ToolStripButton2,
            this.toolStripSeparator20,
            this.LogViewPageMaxNumber1ToolStripComboBox2,
            this.toolStripSeparator21,
            this.LogViewFirstPage1ToolStripButton2,
            this.LogViewPrevPage1ToolStripButton2,
            this.LogViewNextPage1ToolStripButton2,
            this.LogViewLastPage1ToolStripButton2,
            this.toolStripSeparator22,
            this.LogViewPage1ToolStripLabel2,
            this.LogViewPage1ToolStripTextBox2,
            this.toolStripLabel13,
            this.LogTotalPage1ToolStripLabel2});
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.TabStop = true;
            // 
            // LogOpenFile1ToolStripButton2
            // 
            this.LogOpenFile1ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFile1ToolStripButton2, "LogOpenFile1ToolStripButton2");
            this.LogOpenFile1ToolStripButton2.Name = "LogOpenFile1ToolStripButton2";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // LogViewPageMaxNumber1ToolStripComboBox2
            // 
            resources.ApplyResources(this.LogViewPageMaxNumber1ToolStripComboBox2, "LogViewPageMaxNumber1ToolStripComboBox2");
            this.LogViewPageMaxNumber1ToolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumber1ToolStripComboBox2.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox2.Items"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox2.Items1"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox2.Items2"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox2.Items3"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox2.Items4")});
            this.LogViewPageMaxNumber1ToolStripComboBox2.Name = "LogViewPageMaxNumber1ToolStripComboBox2";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // LogViewFirstPage1ToolStripButton2
            // 
            resources.ApplyResources(this.LogViewFirstPage1ToolStripButton2, "LogViewFirstPage1ToolStripButton2");
            this.LogViewFirstPage1ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPage1ToolStripButton2.Name = "LogViewFirstPage1ToolStripButton2";
            // 
            // LogViewPrevPage1ToolStripButton2
            // 
            resources.ApplyResources(this.LogViewPrevPage1ToolStripButton2, "LogViewPrevPage1ToolStripButton2");
            this.LogViewPrevPage1ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPage1ToolStripButton2.Name = "LogViewPrevPage1ToolStripButton2";
            // 
            // LogViewNextPage1ToolStripButton2
            // 
            resources.ApplyResources(this.LogViewNextPage1ToolStripButton2, "LogViewNextPage1ToolStripButton2");
            this.LogViewNextPage1ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPage1ToolStripButton2.Name = "LogViewNextPage1ToolStripButton2";
            // 
            // LogViewLastPage1ToolStripButton2
            // 
            resources.ApplyResources(this.LogViewLastPage1ToolStripButton2, "LogViewLastPage1ToolStripButton2");
            this.LogViewLastPage1ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPage1ToolStripButton2.Name = "LogViewLastPage1ToolStripButton2";
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // LogViewPage1ToolStripLabel2
            // 
            this.LogViewPage1ToolStripLabel2.Name = "LogViewPage1ToolStripLabel2";
            resources.ApplyResources(this.LogViewPage1ToolStripLabel2, "LogViewPage1ToolStripLabel2");
            // 
            // LogViewPage1ToolStripTextBox2
            // 
            this.LogViewPage1ToolStripTextBox2.Name = "LogViewPage1ToolStripTextBox2";
            resources.ApplyResources(this.LogViewPage1ToolStripTextBox2, "LogViewPage1ToolStripTextBox2");
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Name = "toolStripLabel13";
            resources.ApplyResources(this.toolStripLabel13, "toolStripLabel13");
            // 
            // LogTotalPage1ToolStripLabel2
            // 
            this.LogTotalPage1ToolStripLabel2.Name = "LogTotalPage1ToolStripLabel2";
            resources.ApplyResources(this.LogTotalPage1ToolStripLabel2, "LogTotalPage1ToolStripLabel2");
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.Color.Gainsboro;
            this.panel11.Controls.Add(this.HisTotalCount2TextBox);
            this.panel11.Controls.Add(this.HisTotalCount2Label);
            this.panel11.Controls.Add(this.HisPriCursorClass2TextBox);
            this.panel11.Controls.Add(this.HisPriCursorClass2Label);
            this.panel11.Controls.Add(this.HisPriCursorValue2Label);
            this.panel11.Controls.Add(this.HisPriCursorValue2TextBox);
            this.panel11.Controls.Add(this.HistogramView2ToolStrip);
            this.panel11.Name = "panel11";
            // 
            // HisTotalCount2TextBox
            // 
            resources.ApplyResources(this.HisTotalCount2TextBox, "HisTotalCount2TextBox");
            this.HisTotalCount2TextBox.Name = "HisTotalCount2TextBox";
            this.HisTotalCount2TextBox.ReadOnly = true;
            // 
            // HisTotalCount2Label
            // 
            resources.ApplyResources(this.HisTotalCount2Label, "HisTotalCount2Label");
            this.HisTotalCount2Label.Name = "HisTotalCount2Label";
            // 
            // HisPriCursorClass2TextBox
            // 
            resources.ApplyResources(this.HisPriCursorClass2TextBox, "HisPriCursorClass2TextBox");
            this.HisPriCursorClass2TextBox.Name = "HisPriCursorClass2TextBox";
            this.HisPriCursorClass2TextBox.ReadOnly = true;
            // 
            // HisPriCursorClass2Label
            // 
            resources.ApplyResources(this.HisPriCursorClass2Label, "HisPriCursorClass2Label");
            this.HisPriCursorClass2Label.Name = "HisPriCursorClass2Label";
            // 
            // HisPriCursorValue2Label
            // 
            resources.ApplyResources(this.HisPriCursorValue2Label, "HisPriCursorValue2Label");
            this.HisPriCursorValue2Label.Name = "HisPriCursorValue2Label";
            // 
            // HisPriCursorValue2TextBox
            // 
            resources.ApplyResources(this.HisPriCursorValue2TextBox, "HisPriCursorValue2TextBox");
            this.HisPriCursorValue2TextBox.Name = "HisPriCursorValue2TextBox";
            this.HisPriCursorValue2TextBox.ReadOnly = true;
            // 
            // HistogramView2ToolStrip
            // 
            resources.ApplyResources(this.HistogramView2ToolStrip, "HistogramView2ToolStrip");
            this.HistogramView2ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.HistogramView2ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.HistogramView2ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.HistogramView2ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HisPriXCursor2ToolStripButton,
            this.toolStripSeparator23,
            this.HisPanX2ToolStripButton,
            this.HisZoomX2ToolStripButton,
            this.toolStripSeparator24,
            this.HisZoomOut2ToolStripButton});
            this.HistogramView2ToolStrip.Name = "HistogramView2ToolStrip";
            // 
            // HisPriXCursor2ToolStripButton
            // 
            resources.ApplyResources(this.HisPriXCursor2ToolStripButton, "HisPriXCursor2ToolStripButton");
            this.HisPriXCursor2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPriXCursor2ToolStripButton.Name = "HisPriXCursor2ToolStripButton";
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // HisPanX2ToolStripButton
            // 
            resources.ApplyResources(this.HisPanX2ToolStripButton, "HisPanX2ToolStripButton");
            this.HisPanX2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPanX2ToolStripButton.Name = "HisPanX2ToolStripButton";
            // 
            // HisZoomX2ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomX2ToolStripButton, "HisZoomX2ToolStripButton");
            this.HisZoomX2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomX2ToolStripButton.Name = "HisZoomX2ToolStripButton";
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // HisZoomOut2ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomOut2ToolStripButton, "HisZoomOut2ToolStripButton");
            this.HisZoomOut2ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomOut2ToolStripButton.Name = "HisZoomOut2ToolStripButton";
            // 
            // HistogramBins2GroupBox
            // 
            resources.ApplyResources(this.HistogramBins2GroupBox, "HistogramBins2GroupBox");
            this.HistogramBins2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.HistogramBins2GroupBox.Controls.Add(this.HistogramBins2Label);
            this.HistogramBins2GroupBox.Controls.Add(this.HistogramBins2NumericUpDown);
            this.HistogramBins2GroupBox.Name = "HistogramBins2GroupBox";
            this.HistogramBins2GroupBox.TabStop = false;
            // 
            // HistogramBins2Label
            // 
            resources.ApplyResources(this.HistogramBins2Label, "HistogramBins2Label");
            this.HistogramBins2Label.Name = "HistogramBins2Label";
            // 
            // HistogramBins2NumericUpDown
            // 
            resources.ApplyResources(this.HistogramBins2NumericUpDown, "HistogramBins2NumericUpDown");
            this.HistogramBins2NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HistogramBins2NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HistogramBins2NumericUpDown.Name = "HistogramBins2NumericUpDown";
            this.HistogramBins2NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Histogram2GroupBox
            // 
            resources.ApplyResources(this.Histogram2GroupBox, "Histogram2GroupBox");
            this.Histogram2GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.Histogram2GroupBox.Controls.Add(this.HistogramEnable2CheckBox);
            this.Histogram2GroupBox.Controls.Add(this.HistogramChannel2Label);
            this.Histogram2GroupBox.Controls.Add(this.HistogramChannel2ComboBox);
            this.Histogram2GroupBox.Name = "Histogram2GroupBox";
            this.Histogram2GroupBox.TabStop = false;
            // 
            // HistogramEnable2CheckBox
            // 
            resources.ApplyResources(this.HistogramEnable2CheckBox, "HistogramEnable2CheckBox");
            this.HistogramEnable2CheckBox.Name = "HistogramEnable2CheckBox";
            this.HistogramEnable2CheckBox.UseVisualStyleBackColor = true;
            // 
            // HistogramChannel2Label
            // 
            resources.ApplyResources(this.HistogramChannel2Label, "HistogramChannel2Label");
            this.HistogramChannel2Label.Name = "HistogramChannel2Label";
            // 
            // HistogramChannel2ComboBox
            // 
            this.HistogramChannel2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HistogramChannel2ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.HistogramChannel2ComboBox, "HistogramChannel2ComboBox");
            this.HistogramChannel2ComboBox.Name = "HistogramChannel2ComboBox";
        }
    }
}
