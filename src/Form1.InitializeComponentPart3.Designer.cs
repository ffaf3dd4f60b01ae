namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region .NET Constructor

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LogOpenFile1ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFile1ToolStripButton1, "LogOpenFile1ToolStripButton1");
            this.LogOpenFile1ToolStripButton1.Name = "LogOpenFile1ToolStripButton1";
            this.toolStripSeparator12.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            resources.ApplyResources(this.LogViewPageMaxNumber1ToolStripComboBox1, "LogViewPageMaxNumber1ToolStripComboBox1");
            this.LogViewPageMaxNumber1ToolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumber1ToolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox1.Items"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox1.Items1"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox1.Items2"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox1.Items3"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox1.Items4")});
            this.LogViewPageMaxNumber1ToolStripComboBox1.Name = "LogViewPageMaxNumber1ToolStripComboBox1";
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            resources.ApplyResources(this.LogViewFirstPage1ToolStripButton1, "LogViewFirstPage1ToolStripButton1");
            this.LogViewFirstPage1ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPage1ToolStripButton1.Name = "LogViewFirstPage1ToolStripButton1";
            resources.ApplyResources(this.LogViewPrevPage1ToolStripButton1, "LogViewPrevPage1ToolStripButton1");
            this.LogViewPrevPage1ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPage1ToolStripButton1.Name = "LogViewPrevPage1ToolStripButton1";
            resources.ApplyResources(this.LogViewNextPage1ToolStripButton1, "LogViewNextPage1ToolStripButton1");
            this.LogViewNextPage1ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPage1ToolStripButton1.Name = "LogViewNextPage1ToolStripButton1";
            resources.ApplyResources(this.LogViewLastPage1ToolStripButton1, "LogViewLastPage1ToolStripButton1");
            this.LogViewLastPage1ToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPage1ToolStripButton1.Name = "LogViewLastPage1ToolStripButton1";
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            this.LogViewPage1ToolStripLabel1.Name = "LogViewPage1ToolStripLabel1";
            resources.ApplyResources(this.LogViewPage1ToolStripLabel1, "LogViewPage1ToolStripLabel1");
            this.LogViewPage1ToolStripTextBox1.Name = "LogViewPage1ToolStripTextBox1";
            resources.ApplyResources(this.LogViewPage1ToolStripTextBox1, "LogViewPage1ToolStripTextBox1");
            this.toolStripLabel8.Name = "toolStripLabel8";
            resources.ApplyResources(this.toolStripLabel8, "toolStripLabel8");
            this.LogTotalPage1ToolStripLabel1.Name = "LogTotalPage1ToolStripLabel1";
            resources.ApplyResources(this.LogTotalPage1ToolStripLabel1, "LogTotalPage1ToolStripLabel1");
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.panel5.Controls.Add(this.HisTotalCount1TextBox);
            this.panel5.Controls.Add(this.HisTotalCount1Label);
            this.panel5.Controls.Add(this.HisPriCursorClass1TextBox);
            this.panel5.Controls.Add(this.HisPriCursorClass1Label);
            this.panel5.Controls.Add(this.HisPriCursorValue1Label);
            this.panel5.Controls.Add(this.HisPriCursorValue1TextBox);
            this.panel5.Controls.Add(this.HistogramView1ToolStrip);
            this.panel5.Name = "panel5";
            resources.ApplyResources(this.HisTotalCount1TextBox, "HisTotalCount1TextBox");
            this.HisTotalCount1TextBox.Name = "HisTotalCount1TextBox";
            this.HisTotalCount1TextBox.ReadOnly = true;
            resources.ApplyResources(this.HisTotalCount1Label, "HisTotalCount1Label");
            this.HisTotalCount1Label.Name = "HisTotalCount1Label";
            this.HisTotalCount1Label.Click += new System.EventHandler(this.HisTotalCountLabel_Click);
            resources.ApplyResources(this.HisPriCursorClass1TextBox, "HisPriCursorClass1TextBox");
            this.HisPriCursorClass1TextBox.Name = "HisPriCursorClass1TextBox";
            this.HisPriCursorClass1TextBox.ReadOnly = true;
            resources.ApplyResources(this.HisPriCursorClass1Label, "HisPriCursorClass1Label");
            this.HisPriCursorClass1Label.Name = "HisPriCursorClass1Label";
            resources.ApplyResources(this.HisPriCursorValue1Label, "HisPriCursorValue1Label");
            this.HisPriCursorValue1Label.Name = "HisPriCursorValue1Label";
            resources.ApplyResources(this.HisPriCursorValue1TextBox, "HisPriCursorValue1TextBox");
            this.HisPriCursorValue1TextBox.Name = "HisPriCursorValue1TextBox";
            this.HisPriCursorValue1TextBox.ReadOnly = true;
            resources.ApplyResources(this.HistogramView1ToolStrip, "HistogramView1ToolStrip");
            this.HistogramView1ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.HistogramView1ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.HistogramView1ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.HistogramView1ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HisPriXCursor1ToolStripButton,
            this.toolStripSeparator9,
            this.HisPanX1ToolStripButton,
            this.HisZoomX1ToolStripButton,
            this.toolStripSeparator10,
            this.HisZoomOut1ToolStripButton});
            this.HistogramView1ToolStrip.Name = "HistogramView1ToolStrip";
            resources.ApplyResources(this.HisPriXCursor1ToolStripButton, "HisPriXCursor1ToolStripButton");
            this.HisPriXCursor1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPriXCursor1ToolStripButton.Name = "HisPriXCursor1ToolStripButton";
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            resources.ApplyResources(this.HisPanX1ToolStripButton, "HisPanX1ToolStripButton");
            this.HisPanX1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPanX1ToolStripButton.Name = "HisPanX1ToolStripButton";
            resources.ApplyResources(this.HisZoomX1ToolStripButton, "HisZoomX1ToolStripButton");
            this.HisZoomX1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomX1ToolStripButton.Name = "HisZoomX1ToolStripButton";
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            resources.ApplyResources(this.HisZoomOut1ToolStripButton, "HisZoomOut1ToolStripButton");
            this.HisZoomOut1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomOut1ToolStripButton.Name = "HisZoomOut1ToolStripButton";
            resources.ApplyResources(this.HistogramBins1GroupBox, "HistogramBins1GroupBox");
            this.HistogramBins1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.HistogramBins1GroupBox.Controls.Add(this.HistogramBins1Label);
            this.HistogramBins1GroupBox.Controls.Add(this.HistogramBins1NumericUpDown);
            this.HistogramBins1GroupBox.Name = "HistogramBins1GroupBox";
            this.HistogramBins1GroupBox.TabStop = false;
            resources.ApplyResources(this.HistogramBins1Label, "HistogramBins1Label");
            this.HistogramBins1Label.Name = "HistogramBins1Label";
            resources.ApplyResources(this.HistogramBins1NumericUpDown, "HistogramBins1NumericUpDown");
            this.HistogramBins1NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HistogramBins1NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HistogramBins1NumericUpDown.Name = "HistogramBins1NumericUpDown";
            this.HistogramBins1NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HistogramBins1NumericUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HistogramBinsNumericUpDown_KeyPress);
            resources.ApplyResources(this.Histogram1GroupBox, "Histogram1GroupBox");
            this.Histogram1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.Histogram1GroupBox.Controls.Add(this.HistogramEnable1CheckBox);
            this.Histogram1GroupBox.Controls.Add(this.HistogramChannel1Label);
            this.Histogram1GroupBox.Controls.Add(this.HistogramChannel1ComboBox);
            this.Histogram1GroupBox.Name = "Histogram1GroupBox";
            this.Histogram1GroupBox.TabStop = false;
            resources.ApplyResources(this.HistogramEnable1CheckBox, "HistogramEnable1CheckBox");
            this.HistogramEnable1CheckBox.Name = "HistogramEnable1CheckBox";
            this.HistogramEnable1CheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.HistogramChannel1Label, "HistogramChannel1Label");
            this.HistogramChannel1Label.Name = "HistogramChannel1Label";
            this.HistogramChannel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HistogramChannel1ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.HistogramChannel1ComboBox, "HistogramChannel1ComboBox");
            this.HistogramChannel1ComboBox.Name = "HistogramChannel1ComboBox";
            resources.ApplyResources(this.scatterGraph1, "scatterGraph1");
            this.scatterGraph1.Caption = "CH 101";
            this.scatterGraph1.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.HisX1Cursor1});
            this.scatterGraph1.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.scatterGraph1.Name = "scatterGraph1";
            this.scatterGraph1.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.HistogramScatterPlot1});
            this.scatterGraph1.UseColorGenerator = true;
            this.scatterGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.HistogramXAxis1});
            this.scatterGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            this.HisX1Cursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.HisX1Cursor1.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.NoLabel;
            this.HisX1Cursor1.Plot = this.HistogramScatterPlot1;
            this.HisX1Cursor1.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.HisX1Cursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
            this.HisX1Cursor1.Visible = false;
            this.HistogramScatterPlot1.FillMode = NationalInstruments.UI.PlotFillMode.FromBase;
            this.HistogramScatterPlot1.FillToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot1.LineColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot1.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.HistogramScatterPlot1.LineStep = NationalInstruments.UI.LineStep.CenteredXYStep;
            this.HistogramScatterPlot1.LineToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot1.XAxis = this.HistogramXAxis1;
            this.HistogramScatterPlot1.YAxis = this.yAxis2;
            this.ScanData1TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanData1TabPage.Controls.Add(this.ScanData1dataGridView);
            resources.ApplyResources(this.ScanData1TabPage, "ScanData1TabPage");
            this.ScanData1TabPage.Name = "ScanData1TabPage";
            resources.ApplyResources(this.ScanData1dataGridView, "ScanData1dataGridView");
            this.ScanData1dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScanData1dataGridView.MultiSelect = false;
            this.ScanData1dataGridView.Name = "ScanData1dataGridView";
            this.ScanData1dataGridView.ReadOnly = true;
            this.ScanData1dataGridView.RowTemplate.Height = 24;
            this.ScanData1dataGridView.SelectionChanged += new System.EventHandler(this.ScanDatadataGridView_SelectionChanged);
            this.ScanInterval1TabPage.BackColor = System.Drawing.Color.Lavender;
            this.ScanInterval1TabPage.Controls.Add(this.panel4);
            this.ScanInterval1TabPage.Controls.Add(this.GraphDisplayMode1GroupBox);
            this.ScanInterval1TabPage.Controls.Add(this.LogFileName1GroupBox);
            this.ScanInterval1TabPage.Controls.Add(this.ScanEnd1GroupBox);
            this.ScanInterval1TabPage.Controls.Add(this.ScanStart1GroupBox);
            resources.ApplyResources(this.ScanInterval1TabPage, "ScanInterval1TabPage");
            this.ScanInterval1TabPage.Name = "ScanInterval1TabPage";
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel4.Controls.Add(this.AutoGain1GroupBox);
            this.panel4.Controls.Add(this.DataDisplayMode1GroupBox);
            this.panel4.Name = "panel4";
            this.AutoGain1GroupBox.Controls.Add(this.AutoGainUseSpeed1ComboBox);
            this.AutoGain1GroupBox.Controls.Add(this.AutoGainUseSpeed1Label);
            resources.ApplyResources(this.AutoGain1GroupBox, "AutoGain1GroupBox");
            this.AutoGain1GroupBox.Name = "AutoGain1GroupBox";
            this.AutoGain1GroupBox.TabStop = false;
            this.AutoGainUseSpeed1ComboBox.FormattingEnabled = true;
            this.AutoGainUseSpeed1ComboBox.Items.AddRange(new object[] {
            resources.GetString("AutoGainUseSpeed1ComboBox.Items"),
            resources.GetString("AutoGainUseSpeed1ComboBox.Items1"),
            resources.GetString("AutoGainUseSpeed1ComboBox.Items2"),
            resources.GetString("AutoGainUseSpeed1ComboBox.Items3"),
            resources.GetString("AutoGainUseSpeed1ComboBox.Items4"),
            resources.GetString("AutoGainUseSpeed1ComboBox.Items5")});
            resources.ApplyResources(this.AutoGainUseSpeed1ComboBox, "AutoGainUseSpeed1ComboBox");
            this.AutoGainUseSpeed1ComboBox.Name = "AutoGainUseSpeed1ComboBox";
            this.AutoGainUseSpeed1ComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoGainUseSpeed1ComboBox_SelectedIndexChanged);
            resources.ApplyResources(this.AutoGainUseSpeed1Label, "AutoGainUseSpeed1Label");
            this.AutoGainUseSpeed1Label.Name = "AutoGainUseSpeed1Label";
            this.DataDisplayMode1GroupBox.Controls.Add(this.DataDisplayMode2RadioButton1);
            this.DataDisplayMode1GroupBox.Controls.Add(this.DataDisplayMode1RadioButton1);
            resources.ApplyResources(this.DataDisplayMode1GroupBox, "DataDisplayMode1GroupBox");
            this.DataDisplayMode1GroupBox.Name = "DataDisplayMode1GroupBox";
            this.DataDisplayMode1GroupBox.TabStop = false;
            resources.ApplyResources(this.DataDisplayMode2RadioButton1, "DataDisplayMode2RadioButton1");
            this.DataDisplayMode2RadioButton1.Name = "DataDisplayMode2RadioButton1";
            this.DataDisplayMode2RadioButton1.TabStop = true;
            this.DataDisplayMode2RadioButton1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.DataDisplayMode1RadioButton1, "DataDisplayMode1RadioButton1");
            this.DataDisplayMode1RadioButton1.Name = "DataDisplayMode1RadioButton1";
            this.DataDisplayMode1RadioButton1.TabStop = true;
            this.DataDisplayMode1RadioButton1.UseVisualStyleBackColor = true;
            this.GraphDisplayMode1GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphDisplayMode1GroupBox.Controls.Add(this.GraphRecentBufferSize1NumericUpDown);
            this.GraphDisplayMode1GroupBox.Controls.Add(this.BufferSize1Label);
            this.GraphDisplayMode1GroupBox.Controls.Add(this.GraphRecentRadio1Button);
            resources.ApplyResources(this.GraphDisplayMode1GroupBox, "GraphDisplayMode1GroupBox");
            this.GraphDisplayMode1GroupBox.Name = "GraphDisplayMode1GroupBox";
            this.GraphDisplayMode1GroupBox.TabStop = false;
            resources.ApplyResources(this.GraphRecentBufferSize1NumericUpDown, "GraphRecentBufferSize1NumericUpDown");
            this.GraphRecentBufferSize1NumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.GraphRecentBufferSize1NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.GraphRecentBufferSize1NumericUpDown.Name = "GraphRecentBufferSize1NumericUpDown";
            this.GraphRecentBufferSize1NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            resources.ApplyResources(this.BufferSize1Label, "BufferSize1Label");
            this.BufferSize1Label.Name = "BufferSize1Label";
            resources.ApplyResources(this.GraphRecentRadio1Button, "GraphRecentRadio1Button");
            this.GraphRecentRadio1Button.Checked = true;
            this.GraphRecentRadio1Button.Name = "GraphRecentRadio1Button";
            this.GraphRecentRadio1Button.TabStop = true;
            this.GraphRecentRadio1Button.UseVisualStyleBackColor = true;
            this.LogFileName1GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.LogFileName1GroupBox.Controls.Add(this.Directory1Button);
            this.LogFileName1GroupBox.Controls.Add(this.panel3);
            this.LogFileName1GroupBox.Controls.Add(this.LogManualName1RadioButton);
            this.LogFileName1GroupBox.Controls.Add(this.LogTimeName1RadioButton);
            this.LogFileName1GroupBox.Controls.Add(this.LogCountName1RadioButton);
            this.LogFileName1GroupBox.Controls.Add(this.SaveFileName1TextBox);
            this.LogFileName1GroupBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.LogFileName1GroupBox, "LogFileName1GroupBox");
            this.LogFileName1GroupBox.Name = "LogFileName1GroupBox";
            this.LogFileName1GroupBox.TabStop = false;
            resources.ApplyResources(this.Directory1Button, "Directory1Button");
            this.Directory1Button.Name = "Directory1Button";
            this.Directory1Button.UseVisualStyleBackColor = true;
            this.Directory1Button.Click += new System.EventHandler(this.Directory1Button_Click);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.LogOfRows1Label);
            this.panel3.Controls.Add(this.LogOfRows1ComboBox);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            resources.ApplyResources(this.LogOfRows1Label, "LogOfRows1Label");
            this.LogOfRows1Label.Name = "LogOfRows1Label";
            this.LogOfRows1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogOfRows1ComboBox.FormattingEnabled = true;
            this.LogOfRows1ComboBox.Items.AddRange(new object[] {
            resources.GetString("LogOfRows1ComboBox.Items"),
            resources.GetString("LogOfRows1ComboBox.Items1"),
            resources.GetString("LogOfRows1ComboBox.Items2")});
            resources.ApplyResources(this.LogOfRows1ComboBox, "LogOfRows1ComboBox");
            this.LogOfRows1ComboBox.Name = "LogOfRows1ComboBox";
            resources.ApplyResources(this.LogManualName1RadioButton, "LogManualName1RadioButton");
            this.LogManualName1RadioButton.Name = "LogManualName1RadioButton";
            this.LogManualName1RadioButton.TabStop = true;
            this.LogManualName1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.LogTimeName1RadioButton, "LogTimeName1RadioButton");
            this.LogTimeName1RadioButton.Name = "LogTimeName1RadioButton";
            this.LogTimeName1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.LogCountName1RadioButton, "LogCountName1RadioButton");
            this.LogCountName1RadioButton.Checked = true;
            this.LogCountName1RadioButton.Name = "LogCountName1RadioButton";
            this.LogCountName1RadioButton.TabStop = true;
            this.LogCountName1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.SaveFileName1TextBox, "SaveFileName1TextBox");
            this.SaveFileName1TextBox.Name = "SaveFileName1TextBox";
            resources.ApplyResources(this.ScanEnd1GroupBox, "ScanEnd1GroupBox");
            this.ScanEnd1GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEnd1DateTimePicker);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndAtTime1RadioButton);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndAtManual1RadioButton);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationSec1Label);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationSec1NumericUpDown);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationMin1Label);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationMin1NumericUpDown);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationHour1Label);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndInterver1NumericUpDown);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDurationHour1NumericUpDown);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndDuration1RadioButton);
            this.ScanEnd1GroupBox.Controls.Add(this.ScanEndAtInterval1RadioButton);
            this.ScanEnd1GroupBox.Name = "ScanEnd1GroupBox";
            this.ScanEnd1GroupBox.TabStop = false;
            resources.ApplyResources(this.ScanEnd1DateTimePicker, "ScanEnd1DateTimePicker");
            this.ScanEnd1DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanEnd1DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanEnd1DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanEnd1DateTimePicker.Name = "ScanEnd1DateTimePicker";
            resources.ApplyResources(this.ScanEndAtTime1RadioButton, "ScanEndAtTime1RadioButton");
            this.ScanEndAtTime1RadioButton.Name = "ScanEndAtTime1RadioButton";
            this.ScanEndAtTime1RadioButton.UseVisualStyleBackColor = true;
            this.ScanEndAtTime1RadioButton.CheckedChanged += new System.EventHandler(this.ScanEndAtTimeRadioButton_CheckedChanged_1);
            resources.ApplyResources(this.ScanEndAtManual1RadioButton, "ScanEndAtManual1RadioButton");
            this.ScanEndAtManual1RadioButton.Checked = true;
            this.ScanEndAtManual1RadioButton.Name = "ScanEndAtManual1RadioButton";
            this.ScanEndAtManual1RadioButton.TabStop = true;
            this.ScanEndAtManual1RadioButton.UseVisualStyleBackColor = true;
            this.ScanEndAtManual1RadioButton.CheckedChanged += new System.EventHandler(this.ScanEndAtManual1RadioButton_CheckedChanged);
            resources.ApplyResources(this.ScanEndDurationSec1Label, "ScanEndDurationSec1Label");
            this.ScanEndDurationSec1Label.Name = "ScanEndDurationSec1Label";
            resources.ApplyResources(this.ScanEndDurationSec1NumericUpDown, "ScanEndDurationSec1NumericUpDown");
            this.ScanEndDurationSec1NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationSec1NumericUpDown.Name = "ScanEndDurationSec1NumericUpDown";
            resources.ApplyResources(this.ScanEndDurationMin1Label, "ScanEndDurationMin1Label");
            this.ScanEndDurationMin1Label.Name = "ScanEndDurationMin1Label";
            resources.ApplyResources(this.ScanEndDurationMin1NumericUpDown, "ScanEndDurationMin1NumericUpDown");
            this.ScanEndDurationMin1NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationMin1NumericUpDown.Name = "ScanEndDurationMin1NumericUpDown";
            resources.ApplyResources(this.ScanEndDurationHour1Label, "ScanEndDurationHour1Label");
            this.ScanEndDurationHour1Label.Name = "ScanEndDurationHour1Label";
            resources.ApplyResources(this.ScanEndInterver1NumericUpDown, "ScanEndInterver1NumericUpDown");
            this.ScanEndInterver1NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ScanEndInterver1NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ScanEndInterver1NumericUpDown.Name = "ScanEndInterver1NumericUpDown";
            this.ScanEndInterver1NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.ScanEndDurationHour1NumericUpDown, "ScanEndDurationHour1NumericUpDown");
            this.ScanEndDurationHour1NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ScanEndDurationHour1NumericUpDown.Name = "ScanEndDurationHour1NumericUpDown";
            resources.ApplyResources(this.ScanEndDuration1RadioButton, "ScanEndDuration1RadioButton");
            this.ScanEndDuration1RadioButton.Name = "ScanEndDuration1RadioButton";
            this.ScanEndDuration1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ScanEndAtInterval1RadioButton, "ScanEndAtInterval1RadioButton");
            this.ScanEndAtInterval1RadioButton.Name = "ScanEndAtInterval1RadioButton";
            this.ScanEndAtInterval1RadioButton.UseVisualStyleBackColor = true;
            this.ScanEndAtInterval1RadioButton.CheckedChanged += new System.EventHandler(this.ScanEndAtInterval1RadioButton_CheckedChanged);
            resources.ApplyResources(this.ScanStart1GroupBox, "ScanStart1GroupBox");
            this.ScanStart1GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanStart1GroupBox.Controls.Add(this.Interval1GroupBox);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStartAlarm1ComboBox);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStartAtAlarm1RadioButton);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStart1DateTimePicker);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStartAtExtTrigger1RadioButton);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStartAtTime1RadioButton);
            this.ScanStart1GroupBox.Controls.Add(this.ScanStartAtIMM1RadioButton);
            this.ScanStart1GroupBox.Name = "ScanStart1GroupBox";
            this.ScanStart1GroupBox.TabStop = false;
            this.Interval1GroupBox.BackColor = System.Drawing.Color.LightGray;
            this.Interval1GroupBox.Controls.Add(this.ScanIntervalms1Label);
            this.Interval1GroupBox.Controls.Add(this.LogIntervalms1NumericUpDown);
            this.Interval1GroupBox.Controls.Add(this.ScanIntervalSec1Label);
            this.Interval1GroupBox.Controls.Add(this.LogIntervalSec1NumericUpDown);
            this.Interval1GroupBox.Controls.Add(this.ScanIntervalMin1Label);
            this.Interval1GroupBox.Controls.Add(this.LogIntervalMin1NumericUpDown);
            this.Interval1GroupBox.Controls.Add(this.ScanIntervalHour1Label);
            this.Interval1GroupBox.Controls.Add(this.LogIntervalHour1NumericUpDown);
            resources.ApplyResources(this.Interval1GroupBox, "Interval1GroupBox");
            this.Interval1GroupBox.Name = "Interval1GroupBox";
            this.Interval1GroupBox.TabStop = false;
            resources.ApplyResources(this.ScanIntervalms1Label, "ScanIntervalms1Label");
            this.ScanIntervalms1Label.Name = "ScanIntervalms1Label";
            resources.ApplyResources(this.LogIntervalms1NumericUpDown, "LogIntervalms1NumericUpDown");
            this.LogIntervalms1NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LogIntervalms1NumericUpDown.Name = "LogIntervalms1NumericUpDown";
            resources.ApplyResources(this.ScanIntervalSec1Label, "ScanIntervalSec1Label");
            this.ScanIntervalSec1Label.Name = "ScanIntervalSec1Label";
            resources.ApplyResources(this.LogIntervalSec1NumericUpDown, "LogIntervalSec1NumericUpDown");
            this.LogIntervalSec1NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalSec1NumericUpDown.Name = "LogIntervalSec1NumericUpDown";
            resources.ApplyResources(this.ScanIntervalMin1Label, "ScanIntervalMin1Label");
            this.ScanIntervalMin1Label.Name = "ScanIntervalMin1Label";
            resources.ApplyResources(this.LogIntervalMin1NumericUpDown, "LogIntervalMin1NumericUpDown");
            this.LogIntervalMin1NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalMin1NumericUpDown.Name = "LogIntervalMin1NumericUpDown";
            resources.ApplyResources(this.ScanIntervalHour1Label, "ScanIntervalHour1Label");
            this.ScanIntervalHour1Label.Name = "ScanIntervalHour1Label";
            resources.ApplyResources(this.LogIntervalHour1NumericUpDown, "LogIntervalHour1NumericUpDown");
            this.LogIntervalHour1NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.LogIntervalHour1NumericUpDown.Name = "LogIntervalHour1NumericUpDown";
            this.ScanStartAlarm1ComboBox.DisplayMember = "0";
            this.ScanStartAlarm1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ScanStartAlarm1ComboBox, "ScanStartAlarm1ComboBox");
            this.ScanStartAlarm1ComboBox.FormattingEnabled = true;
            this.ScanStartAlarm1ComboBox.Items.AddRange(new object[] {
            resources.GetString("ScanStartAlarm1ComboBox.Items"),
            resources.GetString("ScanStartAlarm1ComboBox.Items1"),
            resources.GetString("ScanStartAlarm1ComboBox.Items2"),
            resources.GetString("ScanStartAlarm1ComboBox.Items3")});
            this.ScanStartAlarm1ComboBox.Name = "ScanStartAlarm1ComboBox";
            resources.ApplyResources(this.ScanStartAtAlarm1RadioButton, "ScanStartAtAlarm1RadioButton");
            this.ScanStartAtAlarm1RadioButton.Name = "ScanStartAtAlarm1RadioButton";
            this.ScanStartAtAlarm1RadioButton.TabStop = true;
            this.ScanStartAtAlarm1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ScanStart1DateTimePicker, "ScanStart1DateTimePicker");
            this.ScanStart1DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanStart1DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanStart1DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanStart1DateTimePicker.Name = "ScanStart1DateTimePicker";
            this.ScanStart1DateTimePicker.Value = new System.DateTime(2022, 5, 23, 15, 38, 21, 0);
            this.ScanStart1DateTimePicker.ValueChanged += new System.EventHandler(this.ScanStartDateTimePicker_ValueChanged_1);
            resources.ApplyResources(this.ScanStartAtExtTrigger1RadioButton, "ScanStartAtExtTrigger1RadioButton");
            this.ScanStartAtExtTrigger1RadioButton.Name = "ScanStartAtExtTrigger1RadioButton";
            this.ScanStartAtExtTrigger1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ScanStartAtTime1RadioButton, "ScanStartAtTime1RadioButton");
            this.ScanStartAtTime1RadioButton.Name = "ScanStartAtTime1RadioButton";
            this.ScanStartAtTime1RadioButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ScanStartAtIMM1RadioButton, "ScanStartAtIMM1RadioButton");
            this.ScanStartAtIMM1RadioButton.Checked = true;
            this.ScanStartAtIMM1RadioButton.Name = "ScanStartAtIMM1RadioButton";
            this.ScanStartAtIMM1RadioButton.TabStop = true;
            this.ScanStartAtIMM1RadioButton.UseVisualStyleBackColor = true;
            this.ScanChannelSetup1TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanChannelSetup1TabPage.Controls.Add(this.SlotConfigure1);
            resources.ApplyResources(this.ScanChannelSetup1TabPage, "ScanChannelSetup1TabPage");
            this.ScanChannelSetup1TabPage.Name = "ScanChannelSetup1TabPage";
            resources.ApplyResources(this.SlotConfigure1, "SlotConfigure1");
            this.SlotConfigure1.Controls.Add(this.Slot1Page1);
            this.SlotConfigure1.Controls.Add(this.Slot2Page1);
            this.SlotConfigure1.Controls.Add(this.Slot3Page1);
            this.SlotConfigure1.Controls.Add(this.Slot4Page1);
            this.SlotConfigure1.Multiline = true;
            this.SlotConfigure1.Name = "SlotConfigure1";
            this.SlotConfigure1.SelectedIndex = 0;
            this.SlotConfigure1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SlotConfigure1_DrawItem);
            this.SlotConfigure1.SelectedIndexChanged += new System.EventHandler(this.SlotConfigure1_SelectedIndexChanged);
            this.Slot1Page1.BackColor = System.Drawing.Color.Transparent;
            this.Slot1Page1.Controls.Add(this.Slot1dataGridView1);
            this.Slot1Page1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Slot1Page1, "Slot1Page1");
            this.Slot1Page1.Name = "Slot1Page1";
            this.Slot1dataGridView1.AllowUserToAddRows = false;
            this.Slot1dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot1dataGridView1, "Slot1dataGridView1");
            this.Slot1dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot1dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Slot1dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot1dataGridView1.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot1dataGridView1.Name = "Slot1dataGridView1";
            this.Slot1dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot1dataGridView1.RowTemplate.Height = 24;
            this.Slot1dataGridView1.VirtualMode = true;
            this.Slot1dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentClick);
            this.Slot1dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellContentDoubleClick);
            this.Slot1dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellEndEdit);
            this.Slot1dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView1_CellEnter);
            this.Slot1dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot1dataGridView1_ColumnWidthChanged);
            this.Slot1dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot1dataGridView1_EditingControlShowing);
            this.Slot1dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot1dataGridView_RowContextMenuStripNeeded);
            this.Slot1dataGridView1.SelectionChanged += new System.EventHandler(this.Slot1dataGridView1_SelectionChanged);
            this.Slot1dataGridView1.SizeChanged += new System.EventHandler(this.Slot1dataGridView1_SizeChanged);
            resources.ApplyResources(this.ContextMenuStrip1, "ContextMenuStrip1");
            this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem});
            this.ContextMenuStrip1.Name = "contextMenuStrip1";
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            resources.ApplyResources(this.CopyToolStripMenuItem, "CopyToolStripMenuItem");
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            resources.ApplyResources(this.PasteToolStripMenuItem, "PasteToolStripMenuItem");
            this.Slot2Page1.Controls.Add(this.Slot2dataGridView1);
            resources.ApplyResources(this.Slot2Page1, "Slot2Page1");
            this.Slot2Page1.Name = "Slot2Page1";
            this.Slot2Page1.UseVisualStyleBackColor = true;
            this.Slot2dataGridView1.AllowUserToAddRows = false;
            this.Slot2dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot2dataGridView1, "Slot2dataGridView1");
            this.Slot2dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot2dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Slot2dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot2dataGridView1.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot2dataGridView1.MultiSelect = false;
            this.Slot2dataGridView1.Name = "Slot2dataGridView1";
            this.Slot2dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot2dataGridView1.RowTemplate.Height = 24;
            this.Slot2dataGridView1.VirtualMode = true;
            this.Slot2dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentClick);
            this.Slot2dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellContentDoubleClick);
            this.Slot2dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView1_CellEndEdit);
            this.Slot2dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot2dataGridView1_ColumnWidthChanged);
            this.Slot2dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot2dataGridView1_EditingControlShowing);
            this.Slot2dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot2dataGridView_RowContextMenuStripNeeded);
            this.Slot2dataGridView1.SelectionChanged += new System.EventHandler(this.Slot2dataGridView1_SelectionChanged);
            this.Slot2dataGridView1.SizeChanged += new System.EventHandler(this.Slot2dataGridView1_SizeChanged);
            this.Slot3Page1.Controls.Add(this.Slot3dataGridView1);
            resources.ApplyResources(this.Slot3Page1, "Slot3Page1");
            this.Slot3Page1.Name = "Slot3Page1";
            this.Slot3Page1.UseVisualStyleBackColor = true;
            this.Slot3dataGridView1.AllowUserToAddRows = false;
            this.Slot3dataGridView1.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot3dataGridView1, "Slot3dataGridView1");
            this.Slot3dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot3dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Slot3dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot3dataGridView1.MultiSelect = false;
            this.Slot3dataGridView1.Name = "Slot3dataGridView1";
            this.Slot3dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot3dataGridView1.RowTemplate.Height = 24;
            this.Slot3dataGridView1.VirtualMode = true;
            this.Slot3dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentClick);
            this.Slot3dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellContentDoubleClick);
            this.Slot3dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView1_CellEndEdit);
            this.Slot3dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot3dataGridView1_ColumnWidthChanged);
            this.Slot3dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot3dataGridView1_EditingControlShowing);
            this.Slot3dataGridView1.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot3dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot3dataGridView_RowContextMenuStripNeeded);
            this.Slot3dataGridView1.SelectionChanged += new System.EventHandler(this.Slot3dataGridView1_SelectionChanged);
            this.Slot3dataGridView1.SizeChanged += new System.EventHandler(this.Slot3dataGridView1_SizeChanged);
            this.Slot4Page1.Controls.Add(this.Slot4dataGridView1);
            resources.ApplyResources(this.Slot4Page1, "Slot4Page1");
            this.Slot4Page1.Name = "Slot4Page1";
            this.Slot4Page1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Slot4dataGridView1, "Slot4dataGridView1");
            this.Slot4dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.Slot4dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Slot4dataGridView1.Name = "Slot4dataGridView1";
            this.Slot4dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentClick);
            this.Slot4dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellContentDoubleClick);
            this.Slot4dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView1_CellEndEdit);
            this.Slot4dataGridView1.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot4dataGridView1_ColumnWidthChanged);
            this.Slot4dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot4dataGridView1_EditingControlShowing);
            this.Slot4dataGridView1.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot4dataGridView1.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot4dataGridView_RowContextMenuStripNeeded);
            this.Slot4dataGridView1.SelectionChanged += new System.EventHandler(this.Slot4dataGridView1_SelectionChanged);
            this.Slot4dataGridView1.SizeChanged += new System.EventHandler(this.Slot4dataGridView1_SizeChanged);
            resources.ApplyResources(this.ConfigureChannels1, "ConfigureChannels1");
            this.ConfigureChannels1.Controls.Add(this.ScanChannelSetup1TabPage);
            this.ConfigureChannels1.Controls.Add(this.ScanInterval1TabPage);
            this.ConfigureChannels1.Controls.Add(this.ScanData1TabPage);
            this.ConfigureChannels1.Controls.Add(this.ScanDataGraph1TabPage);
            this.ConfigureChannels1.Name = "ConfigureChannels1";
            this.ConfigureChannels1.SelectedIndex = 0;
            this.ConfigureChannels1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ConfigureChannels1_DrawItem);
            this.ConfigureChannels1.SelectedIndexChanged += new System.EventHandler(this.ConfigureChannels1_SelectedIndexChanged);
            resources.ApplyResources(this.InstrumentTabControl, "InstrumentTabControl");
            this.InstrumentTabControl.Controls.Add(this.Instrument1TabPage);
            this.InstrumentTabControl.Controls.Add(this.Instrument2TabPage);
            this.InstrumentTabControl.Controls.Add(this.Instrument3TabPage);
            this.InstrumentTabControl.Controls.Add(this.Instrument4TabPage);
            this.InstrumentTabControl.Name = "InstrumentTabControl";
            this.InstrumentTabControl.SelectedIndex = 0;
            this.InstrumentTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.InstrumentTabControl_DrawItem);
            this.InstrumentTabControl.SelectedIndexChanged += new System.EventHandler(this.InstrumentTabControl_SelectedIndexChanged);
            this.Instrument1TabPage.Controls.Add(this.ConfigureChannels1);
            resources.ApplyResources(this.Instrument1TabPage, "Instrument1TabPage");
            this.Instrument1TabPage.Name = "Instrument1TabPage";
            this.Instrument1TabPage.UseVisualStyleBackColor = true;
            this.Instrument2TabPage.Controls.Add(this.ConfigureChannels2);
            resources.ApplyResources(this.Instrument2TabPage, "Instrument2TabPage");
            this.Instrument2TabPage.Name = "Instrument2TabPage";
            this.Instrument2TabPage.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.ConfigureChannels2, "ConfigureChannels2");
            this.ConfigureChannels2.Controls.Add(this.ScanChannelSetup2TabPage);
            this.ConfigureChannels2.Controls.Add(this.ScanInterval2TabPage);
            this.ConfigureChannels2.Controls.Add(this.ScanData2TabPage);
            this.ConfigureChannels2.Controls.Add(this.ScanDataGraph2TabPage);
            this.ConfigureChannels2.Name = "ConfigureChannels2";
            this.ConfigureChannels2.SelectedIndex = 0;
            this.ConfigureChannels2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ConfigureChannels2_DrawItem);
            this.ScanChannelSetup2TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanChannelSetup2TabPage.Controls.Add(this.SlotConfigure2);
            resources.ApplyResources(this.ScanChannelSetup2TabPage, "ScanChannelSetup2TabPage");
            this.ScanChannelSetup2TabPage.Name = "ScanChannelSetup2TabPage";
            resources.ApplyResources(this.SlotConfigure2, "SlotConfigure2");
            this.SlotConfigure2.Controls.Add(this.Slot1Page2);
            this.SlotConfigure2.Controls.Add(this.Slot2Page2);
            this.SlotConfigure2.Controls.Add(this.Slot3Page2);
            this.SlotConfigure2.Controls.Add(this.Slot4Page2);
            this.SlotConfigure2.Multiline = true;
            this.SlotConfigure2.Name = "SlotConfigure2";
            this.SlotConfigure2.SelectedIndex = 0;
            this.SlotConfigure2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SlotConfigure2_DrawItem);
            this.SlotConfigure2.SelectedIndexChanged += new System.EventHandler(this.SlotConfigure2_SelectedIndexChanged);
            this.Slot1Page2.BackColor = System.Drawing.Color.Transparent;
            this.Slot1Page2.Controls.Add(this.Slot1dataGridView2);
            this.Slot1Page2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Slot1Page2, "Slot1Page2");
            this.Slot1Page2.Name = "Slot1Page2";
            this.Slot1dataGridView2.AllowUserToAddRows = false;
            this.Slot1dataGridView2.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot1dataGridView2, "Slot1dataGridView2");
            this.Slot1dataGridView2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot1dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.Slot1dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot1dataGridView2.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot1dataGridView2.Name = "Slot1dataGridView2";
            this.Slot1dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot1dataGridView2.RowTemplate.Height = 24;
            this.Slot1dataGridView2.VirtualMode = true;
            this.Slot1dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentClick);
            this.Slot1dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellContentDoubleClick);
            this.Slot1dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellEndEdit);
            this.Slot1dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView2_CellEnter);
            this.Slot1dataGridView2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot1dataGridView2_ColumnWidthChanged);
            this.Slot1dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot1dataGridView2_EditingControlShowing);
            this.Slot1dataGridView2.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot1dataGridView_RowContextMenuStripNeeded);
            this.Slot1dataGridView2.SelectionChanged += new System.EventHandler(this.Slot1dataGridView2_SelectionChanged);
            this.Slot1dataGridView2.SizeChanged += new System.EventHandler(this.Slot1dataGridView2_SizeChanged);
            this.Slot2Page2.Controls.Add(this.Slot2dataGridView2);
            resources.ApplyResources(this.Slot2Page2, "Slot2Page2");
            this.Slot2Page2.Name = "Slot2Page2";
            this.Slot2Page2.UseVisualStyleBackColor = true;
            this.Slot2dataGridView2.AllowUserToAddRows = false;
            this.Slot2dataGridView2.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot2dataGridView2, "Slot2dataGridView2");
            this.Slot2dataGridView2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.Slot2dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot2dataGridView2.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot2dataGridView2.MultiSelect = false;
            this.Slot2dataGridView2.Name = "Slot2dataGridView2";
            this.Slot2dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot2dataGridView2.RowTemplate.Height = 24;
            this.Slot2dataGridView2.VirtualMode = true;
            this.Slot2dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentClick);
            this.Slot2dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellContentDoubleClick);
            this.Slot2dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView2_CellEndEdit);
            this.Slot2dataGridView2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot2dataGridView2_ColumnWidthChanged);
            this.Slot2dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot2dataGridView2_EditingControlShowing);
            this.Slot2dataGridView2.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot2dataGridView_RowContextMenuStripNeeded);
            this.Slot2dataGridView2.SelectionChanged += new System.EventHandler(this.Slot2dataGridView2_SelectionChanged);
            this.Slot2dataGridView2.SizeChanged += new System.EventHandler(this.Slot2dataGridView2_SizeChanged);
            this.Slot3Page2.Controls.Add(this.Slot3dataGridView2);
            resources.ApplyResources(this.Slot3Page2, "Slot3Page2");
            this.Slot3Page2.Name = "Slot3Page2";
            this.Slot3Page2.UseVisualStyleBackColor = true;
            this.Slot3dataGridView2.AllowUserToAddRows = false;
            this.Slot3dataGridView2.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot3dataGridView2, "Slot3dataGridView2");
            this.Slot3dataGridView2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot3dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.Slot3dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot3dataGridView2.MultiSelect = false;
            this.Slot3dataGridView2.Name = "Slot3dataGridView2";
            this.Slot3dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot3dataGridView2.RowTemplate.Height = 24;
            this.Slot3dataGridView2.VirtualMode = true;
            this.Slot3dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentClick);
            this.Slot3dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellContentDoubleClick);
            this.Slot3dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView2_CellEndEdit);
            this.Slot3dataGridView2.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot3dataGridView2_ColumnWidthChanged);
            this.Slot3dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot3dataGridView2_EditingControlShowing);
            this.Slot3dataGridView2.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot3dataGridView2.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot3dataGridView_RowContextMenuStripNeeded);
            this.Slot3dataGridView2.SelectionChanged += new System.EventHandler(this.Slot3dataGridView2_SelectionChanged);
            this.Slot3dataGridView2.SizeChanged += new System.EventHandler(this.Slot3dataGridView2_SizeChanged);
            this.Slot4Page2.Controls.Add(this.Slot4dataGridView2);
            resources.ApplyResources(this.Slot4Page2, "Slot4Page2");
            this.Slot4Page2.Name = "Slot4Page2";
            this.Slot4Page2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.Slot4dataGridView2, "Slot4dataGridView2");
            this.Slot4dataGridView2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        }
        #endregion

    }
}
