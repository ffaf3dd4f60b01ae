namespace DAQ_Data_Logger
{
    partial class Form1
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            resources.ApplyResources(this.scatterGraph2, "scatterGraph2");
            this.scatterGraph2.Caption = "CH 101";
            this.scatterGraph2.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.HisX2Cursor1});
            this.scatterGraph2.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.scatterGraph2.Name = "scatterGraph2";
            this.scatterGraph2.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.HistogramScatterPlot2});
            this.scatterGraph2.UseColorGenerator = true;
            this.scatterGraph2.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.HistogramXAxis2});
            this.scatterGraph2.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis4});
            this.HisX2Cursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.HisX2Cursor1.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.Disabled;
            this.HisX2Cursor1.Plot = this.HistogramScatterPlot2;
            this.HisX2Cursor1.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.HisX2Cursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
            this.HisX2Cursor1.Visible = false;
            this.HistogramScatterPlot2.FillMode = NationalInstruments.UI.PlotFillMode.ToBaseLine;
            this.HistogramScatterPlot2.FillToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot2.LineColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot2.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.HistogramScatterPlot2.LineStep = NationalInstruments.UI.LineStep.CenteredXYStep;
            this.HistogramScatterPlot2.LineToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot2.XAxis = this.HistogramXAxis2;
            this.HistogramScatterPlot2.YAxis = this.yAxis4;
            #region Instrument 3
            //
            // Instrument3TabPage
            //
            this.Instrument3TabPage.Controls.Add(this.ConfigureChannels3);
            resources.ApplyResources(this.Instrument3TabPage, "Instrument3TabPage");
            this.Instrument3TabPage.Name = "Instrument3TabPage";
            this.Instrument3TabPage.UseVisualStyleBackColor = true;
            //
            // ConfigureChannels3
            //
            resources.ApplyResources(this.ConfigureChannels3, "ConfigureChannels3");
            this.ConfigureChannels3.Controls.Add(this.ScanChannelSetup3TabPage);
            this.ConfigureChannels3.Controls.Add(this.ScanInterval3TabPage);
            this.ConfigureChannels3.Controls.Add(this.ScanData3TabPage);
            this.ConfigureChannels3.Controls.Add(this.ScanDataGraph3TabPage);
            this.ConfigureChannels3.Name = "ConfigureChannels3";
            this.ConfigureChannels3.SelectedIndex = 0;
            this.ConfigureChannels3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ConfigureChannels3_DrawItem);
            //
            // ScanChannelSetup3TabPage
            //
            this.ScanChannelSetup3TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanChannelSetup3TabPage.Controls.Add(this.SlotConfigure3);
            resources.ApplyResources(this.ScanChannelSetup3TabPage, "ScanChannelSetup3TabPage");
            this.ScanChannelSetup3TabPage.Name = "ScanChannelSetup3TabPage";
            //
            // SlotConfigure3
            //
            resources.ApplyResources(this.SlotConfigure3, "SlotConfigure3");
            this.SlotConfigure3.Controls.Add(this.Slot1Page3);
            this.SlotConfigure3.Controls.Add(this.Slot2Page3);
            this.SlotConfigure3.Controls.Add(this.Slot3Page3);
            this.SlotConfigure3.Controls.Add(this.Slot4Page3);
            this.SlotConfigure3.Multiline = true;
            this.SlotConfigure3.Name = "SlotConfigure3";
            this.SlotConfigure3.SelectedIndex = 0;
            this.SlotConfigure3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SlotConfigure3_DrawItem);
            this.SlotConfigure3.SelectedIndexChanged += new System.EventHandler(this.SlotConfigure3_SelectedIndexChanged);
            //
            // Slot1Page3
            //
            this.Slot1Page3.BackColor = System.Drawing.Color.Transparent;
            this.Slot1Page3.Controls.Add(this.Slot1dataGridView3);
            this.Slot1Page3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Slot1Page3, "Slot1Page3");
            this.Slot1Page3.Name = "Slot1Page3";
            //
            // Slot1dataGridView3
            //
            this.Slot1dataGridView3.AllowUserToAddRows = false;
            this.Slot1dataGridView3.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot1dataGridView3, "Slot1dataGridView3");
            this.Slot1dataGridView3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot1dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Slot1dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot1dataGridView3.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot1dataGridView3.Name = "Slot1dataGridView3";
            this.Slot1dataGridView3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot1dataGridView3.RowTemplate.Height = 24;
            this.Slot1dataGridView3.VirtualMode = true;
            this.Slot1dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentClick);
            this.Slot1dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellContentDoubleClick);
            this.Slot1dataGridView3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellEndEdit);
            this.Slot1dataGridView3.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView3_CellEnter);
            this.Slot1dataGridView3.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot1dataGridView3_ColumnWidthChanged);
            this.Slot1dataGridView3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot1dataGridView3_EditingControlShowing);
            this.Slot1dataGridView3.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot1dataGridView_RowContextMenuStripNeeded);
            this.Slot1dataGridView3.SelectionChanged += new System.EventHandler(this.Slot1dataGridView3_SelectionChanged);
            this.Slot1dataGridView3.SizeChanged += new System.EventHandler(this.Slot1dataGridView3_SizeChanged);
            //
            // Slot2Page3
            //
            this.Slot2Page3.Controls.Add(this.Slot2dataGridView3);
            resources.ApplyResources(this.Slot2Page3, "Slot2Page3");
            this.Slot2Page3.Name = "Slot2Page3";
            this.Slot2Page3.UseVisualStyleBackColor = true;
            //
            // Slot2dataGridView3
            //
            this.Slot2dataGridView3.AllowUserToAddRows = false;
            this.Slot2dataGridView3.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot2dataGridView3, "Slot2dataGridView3");
            this.Slot2dataGridView3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Slot2dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot2dataGridView3.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot2dataGridView3.MultiSelect = false;
            this.Slot2dataGridView3.Name = "Slot2dataGridView3";
            this.Slot2dataGridView3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot2dataGridView3.RowTemplate.Height = 24;
            this.Slot2dataGridView3.VirtualMode = true;
            this.Slot2dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentClick);
            this.Slot2dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellContentDoubleClick);
            this.Slot2dataGridView3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView3_CellEndEdit);
            this.Slot2dataGridView3.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot2dataGridView3_ColumnWidthChanged);
            this.Slot2dataGridView3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot2dataGridView3_EditingControlShowing);
            this.Slot2dataGridView3.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot2dataGridView_RowContextMenuStripNeeded);
            this.Slot2dataGridView3.SelectionChanged += new System.EventHandler(this.Slot2dataGridView3_SelectionChanged);
            this.Slot2dataGridView3.SizeChanged += new System.EventHandler(this.Slot2dataGridView3_SizeChanged);
            //
            // Slot3Page3
            //
            this.Slot3Page3.Controls.Add(this.Slot3dataGridView3);
            resources.ApplyResources(this.Slot3Page3, "Slot3Page3");
            this.Slot3Page3.Name = "Slot3Page3";
            this.Slot3Page3.UseVisualStyleBackColor = true;
            //
            // Slot3dataGridView3
            //
            this.Slot3dataGridView3.AllowUserToAddRows = false;
            this.Slot3dataGridView3.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot3dataGridView3, "Slot3dataGridView3");
            this.Slot3dataGridView3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot3dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Slot3dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot3dataGridView3.MultiSelect = false;
            this.Slot3dataGridView3.Name = "Slot3dataGridView3";
            this.Slot3dataGridView3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot3dataGridView3.RowTemplate.Height = 24;
            this.Slot3dataGridView3.VirtualMode = true;
            this.Slot3dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentClick);
            this.Slot3dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellContentDoubleClick);
            this.Slot3dataGridView3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView3_CellEndEdit);
            this.Slot3dataGridView3.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot3dataGridView3_ColumnWidthChanged);
            this.Slot3dataGridView3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot3dataGridView3_EditingControlShowing);
            this.Slot3dataGridView3.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot3dataGridView3.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot3dataGridView_RowContextMenuStripNeeded);
            this.Slot3dataGridView3.SelectionChanged += new System.EventHandler(this.Slot3dataGridView3_SelectionChanged);
            this.Slot3dataGridView3.SizeChanged += new System.EventHandler(this.Slot3dataGridView3_SizeChanged);
            //
            // Slot4Page3
            //
            this.Slot4Page3.Controls.Add(this.Slot4dataGridView3);
            resources.ApplyResources(this.Slot4Page3, "Slot4Page3");
            this.Slot4Page3.Name = "Slot4Page3";
            this.Slot4Page3.UseVisualStyleBackColor = true;
            //
            // Slot4dataGridView3
            //
            resources.ApplyResources(this.Slot4dataGridView3, "Slot4dataGridView3");
            this.Slot4dataGridView3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.Slot4dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Slot4dataGridView3.Name = "Slot4dataGridView3";
            this.Slot4dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentClick);
            this.Slot4dataGridView3.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellContentDoubleClick);
            this.Slot4dataGridView3.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView3_CellEndEdit);
            this.Slot4dataGridView3.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot4dataGridView3_ColumnWidthChanged);
            this.Slot4dataGridView3.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot4dataGridView3_EditingControlShowing);
            this.Slot4dataGridView3.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot4dataGridView3.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot4dataGridView_RowContextMenuStripNeeded);
            this.Slot4dataGridView3.SelectionChanged += new System.EventHandler(this.Slot4dataGridView3_SelectionChanged);
            this.Slot4dataGridView3.SizeChanged += new System.EventHandler(this.Slot4dataGridView3_SizeChanged);
            //
            // ScanInterval3TabPage
            //
            this.ScanInterval3TabPage.BackColor = System.Drawing.Color.Lavender;
            this.ScanInterval3TabPage.Controls.Add(this.panel12);
            this.ScanInterval3TabPage.Controls.Add(this.GraphDisplayMode3GroupBox);
            this.ScanInterval3TabPage.Controls.Add(this.LogFileName3GroupBox);
            this.ScanInterval3TabPage.Controls.Add(this.ScanEnd3GroupBox);
            this.ScanInterval3TabPage.Controls.Add(this.ScanStart3GroupBox);
            resources.ApplyResources(this.ScanInterval3TabPage, "ScanInterval3TabPage");
            this.ScanInterval3TabPage.Name = "ScanInterval3TabPage";
            //
            // panel12
            //
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel12.Controls.Add(this.AutoGain3GroupBox);
            this.panel12.Controls.Add(this.DataDisplayMode3GroupBox);
            this.panel12.Name = "panel12";
            //
            // AutoGain3GroupBox
            //
            this.AutoGain3GroupBox.Controls.Add(this.AutoGainUseSpeed3ComboBox);
            this.AutoGain3GroupBox.Controls.Add(this.AutoGainUseSpeed3Label);
            resources.ApplyResources(this.AutoGain3GroupBox, "AutoGain3GroupBox");
            this.AutoGain3GroupBox.Name = "AutoGain3GroupBox";
            this.AutoGain3GroupBox.TabStop = false;
            //
            // AutoGainUseSpeed3ComboBox
            //
            this.AutoGainUseSpeed3ComboBox.FormattingEnabled = true;
            this.AutoGainUseSpeed3ComboBox.Items.AddRange(new object[] {
            resources.GetString("AutoGainUseSpeed3ComboBox.Items"),
            resources.GetString("AutoGainUseSpeed3ComboBox.Items1"),
            resources.GetString("AutoGainUseSpeed3ComboBox.Items2"),
            resources.GetString("AutoGainUseSpeed3ComboBox.Items3"),
            resources.GetString("AutoGainUseSpeed3ComboBox.Items4"),
            resources.GetString("AutoGainUseSpeed3ComboBox.Items5")});
            resources.ApplyResources(this.AutoGainUseSpeed3ComboBox, "AutoGainUseSpeed3ComboBox");
            this.AutoGainUseSpeed3ComboBox.Name = "AutoGainUseSpeed3ComboBox";
            this.AutoGainUseSpeed3ComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoGainUseSpeed3ComboBox_SelectedIndexChanged);
            //
            // AutoGainUseSpeed3Label
            //
            resources.ApplyResources(this.AutoGainUseSpeed3Label, "AutoGainUseSpeed3Label");
            this.AutoGainUseSpeed3Label.Name = "AutoGainUseSpeed3Label";
            //
            // DataDisplayMode3GroupBox
            //
            this.DataDisplayMode3GroupBox.Controls.Add(this.DataDisplayMode2RadioButton3);
            this.DataDisplayMode3GroupBox.Controls.Add(this.DataDisplayMode1RadioButton3);
            resources.ApplyResources(this.DataDisplayMode3GroupBox, "DataDisplayMode3GroupBox");
            this.DataDisplayMode3GroupBox.Name = "DataDisplayMode3GroupBox";
            this.DataDisplayMode3GroupBox.TabStop = false;
            //
            // DataDisplayMode2RadioButton3
            //
            resources.ApplyResources(this.DataDisplayMode2RadioButton3, "DataDisplayMode2RadioButton3");
            this.DataDisplayMode2RadioButton3.Name = "DataDisplayMode2RadioButton3";
            this.DataDisplayMode2RadioButton3.TabStop = true;
            this.DataDisplayMode2RadioButton3.UseVisualStyleBackColor = true;
            //
            // DataDisplayMode1RadioButton3
            //
            resources.ApplyResources(this.DataDisplayMode1RadioButton3, "DataDisplayMode1RadioButton3");
            this.DataDisplayMode1RadioButton3.Name = "DataDisplayMode1RadioButton3";
            this.DataDisplayMode1RadioButton3.TabStop = true;
            this.DataDisplayMode1RadioButton3.UseVisualStyleBackColor = true;
            //
            // GraphDisplayMode3GroupBox
            //
            this.GraphDisplayMode3GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphDisplayMode3GroupBox.Controls.Add(this.GraphRecentBufferSize3NumericUpDown);
            this.GraphDisplayMode3GroupBox.Controls.Add(this.BufferSize3Label);
            this.GraphDisplayMode3GroupBox.Controls.Add(this.GraphRecentRadio3Button);
            resources.ApplyResources(this.GraphDisplayMode3GroupBox, "GraphDisplayMode3GroupBox");
            this.GraphDisplayMode3GroupBox.Name = "GraphDisplayMode3GroupBox";
            this.GraphDisplayMode3GroupBox.TabStop = false;
            //
            // GraphRecentBufferSize3NumericUpDown
            //
            resources.ApplyResources(this.GraphRecentBufferSize3NumericUpDown, "GraphRecentBufferSize3NumericUpDown");
            this.GraphRecentBufferSize3NumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.GraphRecentBufferSize3NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.GraphRecentBufferSize3NumericUpDown.Name = "GraphRecentBufferSize3NumericUpDown";
            this.GraphRecentBufferSize3NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            //
            // BufferSize3Label
            //
            resources.ApplyResources(this.BufferSize3Label, "BufferSize3Label");
            this.BufferSize3Label.Name = "BufferSize3Label";
            //
            // GraphRecentRadio3Button
            //
            resources.ApplyResources(this.GraphRecentRadio3Button, "GraphRecentRadio3Button");
            this.GraphRecentRadio3Button.Checked = true;
            this.GraphRecentRadio3Button.Name = "GraphRecentRadio3Button";
            this.GraphRecentRadio3Button.TabStop = true;
            this.GraphRecentRadio3Button.UseVisualStyleBackColor = true;
            //
            // LogFileName3GroupBox
            //
            this.LogFileName3GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.LogFileName3GroupBox.Controls.Add(this.Directory3Button);
            this.LogFileName3GroupBox.Controls.Add(this.panel13);
            this.LogFileName3GroupBox.Controls.Add(this.LogManualName3RadioButton);
            this.LogFileName3GroupBox.Controls.Add(this.LogTimeName3RadioButton);
            this.LogFileName3GroupBox.Controls.Add(this.LogCountName3RadioButton);
            this.LogFileName3GroupBox.Controls.Add(this.SaveFileName3TextBox);
            this.LogFileName3GroupBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.LogFileName3GroupBox, "LogFileName3GroupBox");
            this.LogFileName3GroupBox.Name = "LogFileName3GroupBox";
            this.LogFileName3GroupBox.TabStop = false;
            //
            // Directory3Button
            //
            resources.ApplyResources(this.Directory3Button, "Directory3Button");
            this.Directory3Button.Name = "Directory3Button";
            this.Directory3Button.UseVisualStyleBackColor = true;
            this.Directory3Button.Click += new System.EventHandler(this.Directory3Button_Click);
            //
            // panel13
            //
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.LogOfRows3Label);
            this.panel13.Controls.Add(this.LogOfRows3ComboBox);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            //
            // LogOfRows3Label
            //
            resources.ApplyResources(this.LogOfRows3Label, "LogOfRows3Label");
            this.LogOfRows3Label.Name = "LogOfRows3Label";
            //
            // LogOfRows3ComboBox
            //
            this.LogOfRows3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogOfRows3ComboBox.FormattingEnabled = true;
            this.LogOfRows3ComboBox.Items.AddRange(new object[] {
            resources.GetString("LogOfRows3ComboBox.Items"),
            resources.GetString("LogOfRows3ComboBox.Items1"),
            resources.GetString("LogOfRows3ComboBox.Items2")});
            resources.ApplyResources(this.LogOfRows3ComboBox, "LogOfRows3ComboBox");
            this.LogOfRows3ComboBox.Name = "LogOfRows3ComboBox";
            //
            // LogManualName3RadioButton
            //
            resources.ApplyResources(this.LogManualName3RadioButton, "LogManualName3RadioButton");
            this.LogManualName3RadioButton.Name = "LogManualName3RadioButton";
            this.LogManualName3RadioButton.TabStop = true;
            this.LogManualName3RadioButton.UseVisualStyleBackColor = true;
            //
            // LogTimeName3RadioButton
            //
            resources.ApplyResources(this.LogTimeName3RadioButton, "LogTimeName3RadioButton");
            this.LogTimeName3RadioButton.Name = "LogTimeName3RadioButton";
            this.LogTimeName3RadioButton.UseVisualStyleBackColor = true;
            //
            // LogCountName3RadioButton
            //
            resources.ApplyResources(this.LogCountName3RadioButton, "LogCountName3RadioButton");
            this.LogCountName3RadioButton.Checked = true;
            this.LogCountName3RadioButton.Name = "LogCountName3RadioButton";
            this.LogCountName3RadioButton.TabStop = true;
            this.LogCountName3RadioButton.UseVisualStyleBackColor = true;
            //
            // SaveFileName3TextBox
            //
            resources.ApplyResources(this.SaveFileName3TextBox, "SaveFileName3TextBox");
            this.SaveFileName3TextBox.Name = "SaveFileName3TextBox";
            //
            // ScanEnd3GroupBox
            //
            resources.ApplyResources(this.ScanEnd3GroupBox, "ScanEnd3GroupBox");
            this.ScanEnd3GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEnd3DateTimePicker);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndAtTime3RadioButton);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndAtManual3RadioButton);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationSec3Label);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationSec3NumericUpDown);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationMin3Label);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationMin3NumericUpDown);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationHour3Label);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndInterver3NumericUpDown);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDurationHour3NumericUpDown);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndDuration3RadioButton);
            this.ScanEnd3GroupBox.Controls.Add(this.ScanEndAtInterval3RadioButton);
            this.ScanEnd3GroupBox.Name = "ScanEnd3GroupBox";
            this.ScanEnd3GroupBox.TabStop = false;
            //
            // ScanEnd3DateTimePicker
            //
            this.ScanEnd3DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.ScanEnd3DateTimePicker, "ScanEnd3DateTimePicker");
            this.ScanEnd3DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanEnd3DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanEnd3DateTimePicker.Name = "ScanEnd3DateTimePicker";
            //
            // ScanEndAtTime3RadioButton
            //
            resources.ApplyResources(this.ScanEndAtTime3RadioButton, "ScanEndAtTime3RadioButton");
            this.ScanEndAtTime3RadioButton.Name = "ScanEndAtTime3RadioButton";
            this.ScanEndAtTime3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanEndAtManual3RadioButton
            //
            resources.ApplyResources(this.ScanEndAtManual3RadioButton, "ScanEndAtManual3RadioButton");
            this.ScanEndAtManual3RadioButton.Checked = true;
            this.ScanEndAtManual3RadioButton.Name = "ScanEndAtManual3RadioButton";
            this.ScanEndAtManual3RadioButton.TabStop = true;
            this.ScanEndAtManual3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanEndDurationSec3Label
            //
            resources.ApplyResources(this.ScanEndDurationSec3Label, "ScanEndDurationSec3Label");
            this.ScanEndDurationSec3Label.Name = "ScanEndDurationSec3Label";
            //
            // ScanEndDurationSec3NumericUpDown
            //
            resources.ApplyResources(this.ScanEndDurationSec3NumericUpDown, "ScanEndDurationSec3NumericUpDown");
            this.ScanEndDurationSec3NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationSec3NumericUpDown.Name = "ScanEndDurationSec3NumericUpDown";
            //
            // ScanEndDurationMin3Label
            //
            resources.ApplyResources(this.ScanEndDurationMin3Label, "ScanEndDurationMin3Label");
            this.ScanEndDurationMin3Label.Name = "ScanEndDurationMin3Label";
            //
            // ScanEndDurationMin3NumericUpDown
            //
            resources.ApplyResources(this.ScanEndDurationMin3NumericUpDown, "ScanEndDurationMin3NumericUpDown");
            this.ScanEndDurationMin3NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationMin3NumericUpDown.Name = "ScanEndDurationMin3NumericUpDown";
            //
            // ScanEndDurationHour3Label
            //
            resources.ApplyResources(this.ScanEndDurationHour3Label, "ScanEndDurationHour3Label");
            this.ScanEndDurationHour3Label.Name = "ScanEndDurationHour3Label";
            //
            // ScanEndInterver3NumericUpDown
            //
            resources.ApplyResources(this.ScanEndInterver3NumericUpDown, "ScanEndInterver3NumericUpDown");
            this.ScanEndInterver3NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ScanEndInterver3NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ScanEndInterver3NumericUpDown.Name = "ScanEndInterver3NumericUpDown";
            this.ScanEndInterver3NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            //
            // ScanEndDurationHour3NumericUpDown
            //
            resources.ApplyResources(this.ScanEndDurationHour3NumericUpDown, "ScanEndDurationHour3NumericUpDown");
            this.ScanEndDurationHour3NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ScanEndDurationHour3NumericUpDown.Name = "ScanEndDurationHour3NumericUpDown";
            //
            // ScanEndDuration3RadioButton
            //
            resources.ApplyResources(this.ScanEndDuration3RadioButton, "ScanEndDuration3RadioButton");
            this.ScanEndDuration3RadioButton.Name = "ScanEndDuration3RadioButton";
            this.ScanEndDuration3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanEndAtInterval3RadioButton
            //
            resources.ApplyResources(this.ScanEndAtInterval3RadioButton, "ScanEndAtInterval3RadioButton");
            this.ScanEndAtInterval3RadioButton.Name = "ScanEndAtInterval3RadioButton";
            this.ScanEndAtInterval3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanStart3GroupBox
            //
            resources.ApplyResources(this.ScanStart3GroupBox, "ScanStart3GroupBox");
            this.ScanStart3GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanStart3GroupBox.Controls.Add(this.Interval3GroupBox);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStartAlarm3ComboBox);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStartAtAlarm3RadioButton);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStart3DateTimePicker);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStartAtExtTrigger3RadioButton);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStartAtTime3RadioButton);
            this.ScanStart3GroupBox.Controls.Add(this.ScanStartAtIMM3RadioButton);
            this.ScanStart3GroupBox.Name = "ScanStart3GroupBox";
            this.ScanStart3GroupBox.TabStop = false;
            //
            // Interval3GroupBox
            //
            this.Interval3GroupBox.BackColor = System.Drawing.Color.LightGray;
            this.Interval3GroupBox.Controls.Add(this.ScanIntervalms3Label);
            this.Interval3GroupBox.Controls.Add(this.LogIntervalms3NumericUpDown);
            this.Interval3GroupBox.Controls.Add(this.ScanIntervalSec3Label);
            this.Interval3GroupBox.Controls.Add(this.LogIntervalSec3NumericUpDown);
            this.Interval3GroupBox.Controls.Add(this.ScanIntervalMin3Label);
            this.Interval3GroupBox.Controls.Add(this.LogIntervalMin3NumericUpDown);
            this.Interval3GroupBox.Controls.Add(this.ScanIntervalHour3Label);
            this.Interval3GroupBox.Controls.Add(this.LogIntervalHour3NumericUpDown);
            resources.ApplyResources(this.Interval3GroupBox, "Interval3GroupBox");
            this.Interval3GroupBox.Name = "Interval3GroupBox";
            this.Interval3GroupBox.TabStop = false;
            //
            // ScanIntervalms3Label
            //
            resources.ApplyResources(this.ScanIntervalms3Label, "ScanIntervalms3Label");
            this.ScanIntervalms3Label.Name = "ScanIntervalms3Label";
            //
            // LogIntervalms3NumericUpDown
            //
            resources.ApplyResources(this.LogIntervalms3NumericUpDown, "LogIntervalms3NumericUpDown");
            this.LogIntervalms3NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LogIntervalms3NumericUpDown.Name = "LogIntervalms3NumericUpDown";
            //
            // ScanIntervalSec3Label
            //
            resources.ApplyResources(this.ScanIntervalSec3Label, "ScanIntervalSec3Label");
            this.ScanIntervalSec3Label.Name = "ScanIntervalSec3Label";
            //
            // LogIntervalSec3NumericUpDown
            //
            resources.ApplyResources(this.LogIntervalSec3NumericUpDown, "LogIntervalSec3NumericUpDown");
            this.LogIntervalSec3NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalSec3NumericUpDown.Name = "LogIntervalSec3NumericUpDown";
            //
            // ScanIntervalMin3Label
            //
            resources.ApplyResources(this.ScanIntervalMin3Label, "ScanIntervalMin3Label");
            this.ScanIntervalMin3Label.Name = "ScanIntervalMin3Label";
            //
            // LogIntervalMin3NumericUpDown
            //
            resources.ApplyResources(this.LogIntervalMin3NumericUpDown, "LogIntervalMin3NumericUpDown");
            this.LogIntervalMin3NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalMin3NumericUpDown.Name = "LogIntervalMin3NumericUpDown";
            //
            // ScanIntervalHour3Label
            //
            resources.ApplyResources(this.ScanIntervalHour3Label, "ScanIntervalHour3Label");
            this.ScanIntervalHour3Label.Name = "ScanIntervalHour3Label";
            //
            // LogIntervalHour3NumericUpDown
            //
            resources.ApplyResources(this.LogIntervalHour3NumericUpDown, "LogIntervalHour3NumericUpDown");
            this.LogIntervalHour3NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.LogIntervalHour3NumericUpDown.Name = "LogIntervalHour3NumericUpDown";
            //
            // ScanStartAlarm3ComboBox
            //
            this.ScanStartAlarm3ComboBox.DisplayMember = "0";
            this.ScanStartAlarm3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ScanStartAlarm3ComboBox, "ScanStartAlarm3ComboBox");
            this.ScanStartAlarm3ComboBox.FormattingEnabled = true;
            this.ScanStartAlarm3ComboBox.Items.AddRange(new object[] {
            resources.GetString("ScanStartAlarm3ComboBox.Items"),
            resources.GetString("ScanStartAlarm3ComboBox.Items1"),
            resources.GetString("ScanStartAlarm3ComboBox.Items2"),
            resources.GetString("ScanStartAlarm3ComboBox.Items3")});
            this.ScanStartAlarm3ComboBox.Name = "ScanStartAlarm3ComboBox";
            //
            // ScanStartAtAlarm3RadioButton
            //
            resources.ApplyResources(this.ScanStartAtAlarm3RadioButton, "ScanStartAtAlarm3RadioButton");
            this.ScanStartAtAlarm3RadioButton.Name = "ScanStartAtAlarm3RadioButton";
            this.ScanStartAtAlarm3RadioButton.TabStop = true;
            this.ScanStartAtAlarm3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanStart3DateTimePicker
            //
            this.ScanStart3DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.ScanStart3DateTimePicker, "ScanStart3DateTimePicker");
            this.ScanStart3DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanStart3DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanStart3DateTimePicker.Name = "ScanStart3DateTimePicker";
            this.ScanStart3DateTimePicker.Value = new System.DateTime(2022, 5, 23, 15, 38, 21, 0);
            //
            // ScanStartAtExtTrigger3RadioButton
            //
            resources.ApplyResources(this.ScanStartAtExtTrigger3RadioButton, "ScanStartAtExtTrigger3RadioButton");
            this.ScanStartAtExtTrigger3RadioButton.Name = "ScanStartAtExtTrigger3RadioButton";
            this.ScanStartAtExtTrigger3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanStartAtTime3RadioButton
            //
            resources.ApplyResources(this.ScanStartAtTime3RadioButton, "ScanStartAtTime3RadioButton");
            this.ScanStartAtTime3RadioButton.Name = "ScanStartAtTime3RadioButton";
            this.ScanStartAtTime3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanStartAtIMM3RadioButton
            //
            resources.ApplyResources(this.ScanStartAtIMM3RadioButton, "ScanStartAtIMM3RadioButton");
            this.ScanStartAtIMM3RadioButton.Checked = true;
            this.ScanStartAtIMM3RadioButton.Name = "ScanStartAtIMM3RadioButton";
            this.ScanStartAtIMM3RadioButton.TabStop = true;
            this.ScanStartAtIMM3RadioButton.UseVisualStyleBackColor = true;
            //
            // ScanData3TabPage
            //
            this.ScanData3TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanData3TabPage.Controls.Add(this.ScanData3dataGridView);
            resources.ApplyResources(this.ScanData3TabPage, "ScanData3TabPage");
            this.ScanData3TabPage.Name = "ScanData3TabPage";
            //
            // ScanData3dataGridView
            //
            resources.ApplyResources(this.ScanData3dataGridView, "ScanData3dataGridView");
            this.ScanData3dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScanData3dataGridView.MultiSelect = false;
            this.ScanData3dataGridView.Name = "ScanData3dataGridView";
            this.ScanData3dataGridView.ReadOnly = true;
            this.ScanData3dataGridView.RowTemplate.Height = 24;
            //
            // ScanDataGraph3TabPage
            //
            this.ScanDataGraph3TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanDataGraph3TabPage.Controls.Add(this.Graph3TabControl);
            resources.ApplyResources(this.ScanDataGraph3TabPage, "ScanDataGraph3TabPage");
            this.ScanDataGraph3TabPage.Name = "ScanDataGraph3TabPage";
            //
            // Graph3TabControl
            //
            resources.ApplyResources(this.Graph3TabControl, "Graph3TabControl");
            this.Graph3TabControl.Controls.Add(this.TrendChart3TabPage);
            this.Graph3TabControl.Controls.Add(this.Histogram3TabPage);
            this.Graph3TabControl.Multiline = true;
            this.Graph3TabControl.Name = "Graph3TabControl";
            this.Graph3TabControl.SelectedIndex = 0;
            //
            // TrendChart3TabPage
            //
            this.TrendChart3TabPage.Controls.Add(this.TrendChartCapture3GroupBox);
            this.TrendChart3TabPage.Controls.Add(this.OpenFileGroupBox3);
            this.TrendChart3TabPage.Controls.Add(this.GraphView3ToolPanel);
            this.TrendChart3TabPage.Controls.Add(this.GraphYScale3GroupBox);
            this.TrendChart3TabPage.Controls.Add(this.GraphXScale3GroupBox);
            this.TrendChart3TabPage.Controls.Add(this.TrendChartOption3GroupBox);
            this.TrendChart3TabPage.Controls.Add(this.waveformGraph3);
            resources.ApplyResources(this.TrendChart3TabPage, "TrendChart3TabPage");
            this.TrendChart3TabPage.Name = "TrendChart3TabPage";
            this.TrendChart3TabPage.UseVisualStyleBackColor = true;
            //
            // TrendChartCapture3GroupBox
            //
            resources.ApplyResources(this.TrendChartCapture3GroupBox, "TrendChartCapture3GroupBox");
            this.TrendChartCapture3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartCapture3GroupBox.Controls.Add(this.TrendChartCapture3Button);
            this.TrendChartCapture3GroupBox.Name = "TrendChartCapture3GroupBox";
            this.TrendChartCapture3GroupBox.TabStop = false;
            //
            // TrendChartCapture3Button
            //
            resources.ApplyResources(this.TrendChartCapture3Button, "TrendChartCapture3Button");
            this.TrendChartCapture3Button.Name = "TrendChartCapture3Button";
            this.TrendChartCapture3Button.UseVisualStyleBackColor = true;
            this.TrendChartCapture3Button.Click += new System.EventHandler(this.ScreenShot3Button_Click);
            //
            // OpenFileGroupBox3
            //
            resources.ApplyResources(this.OpenFileGroupBox3, "OpenFileGroupBox3");
            this.OpenFileGroupBox3.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFileGroupBox3.Controls.Add(this.LogTotalCHValueLabel3);
            this.OpenFileGroupBox3.Controls.Add(this.LogTotalCHLabel3);
            this.OpenFileGroupBox3.Controls.Add(this.LogTotalCountLabel3);
            this.OpenFileGroupBox3.Controls.Add(this.LogTotalLabel3);
            this.OpenFileGroupBox3.Controls.Add(this.LogOpenCurrentFileButton3);
            this.OpenFileGroupBox3.Controls.Add(this.LogOpenFileButton3);
            this.OpenFileGroupBox3.Controls.Add(this.OpenFileNameLabel3);
            this.OpenFileGroupBox3.Controls.Add(this.FileNamelabel3);
            this.OpenFileGroupBox3.Controls.Add(this.LogViewToolStrip3);
            this.OpenFileGroupBox3.Name = "OpenFileGroupBox3";
            this.OpenFileGroupBox3.TabStop = false;
            //
            // LogTotalCHValueLabel3
            //
            resources.ApplyResources(this.LogTotalCHValueLabel3, "LogTotalCHValueLabel3");
            this.LogTotalCHValueLabel3.Name = "LogTotalCHValueLabel3";
            //
            // LogTotalCHLabel3
            //
            resources.ApplyResources(this.LogTotalCHLabel3, "LogTotalCHLabel3");
            this.LogTotalCHLabel3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCHLabel3.Name = "LogTotalCHLabel3";
            //
            // LogTotalCountLabel3
            //
            resources.ApplyResources(this.LogTotalCountLabel3, "LogTotalCountLabel3");
            this.LogTotalCountLabel3.Name = "LogTotalCountLabel3";
            //
            // LogTotalLabel3
            //
            resources.ApplyResources(this.LogTotalLabel3, "LogTotalLabel3");
            this.LogTotalLabel3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalLabel3.Name = "LogTotalLabel3";
            //
            // LogOpenCurrentFileButton3
            //
            resources.ApplyResources(this.LogOpenCurrentFileButton3, "LogOpenCurrentFileButton3");
            this.LogOpenCurrentFileButton3.Name = "LogOpenCurrentFileButton3";
            this.LogOpenCurrentFileButton3.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFileButton3.Click += new System.EventHandler(this.LogOpenCurrentFileButton3_Click);
            //
            // LogOpenFileButton3
            //
            resources.ApplyResources(this.LogOpenFileButton3, "LogOpenFileButton3");
            this.LogOpenFileButton3.Name = "LogOpenFileButton3";
            this.LogOpenFileButton3.UseVisualStyleBackColor = true;
            this.LogOpenFileButton3.Click += new System.EventHandler(this.LogOpenFileButton3_Click);
            //
            // OpenFileNameLabel3
            //
            resources.ApplyResources(this.OpenFileNameLabel3, "OpenFileNameLabel3");
            this.OpenFileNameLabel3.Name = "OpenFileNameLabel3";
            //
            // FileNamelabel3
            //
            resources.ApplyResources(this.FileNamelabel3, "FileNamelabel3");
            this.FileNamelabel3.Name = "FileNamelabel3";
            //
            // LogViewToolStrip3
            //
            this.LogViewToolStrip3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.LogViewToolStrip3, "LogViewToolStrip3");
            this.LogViewToolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LogViewToolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFileToolStripButton3,
            this.toolStripSeparator25,
            this.LogViewPageMaxNumberToolStripComboBox3,
            this.toolStripSeparator26,
            this.LogViewFirstPageToolStripButton3,
            this.LogViewPrevPageToolStripButton3,
            this.LogViewNextPageToolStripButton3,
            this.LogViewLastPageToolStripButton3,
            this.LogViewPageToolStripLabel3,
            this.toolStripSeparator27,
            this.LogViewPageToolStripTextBox3,
            this.toolStripLabel16,
            this.LogTotalPageToolStripLabel3});
            this.LogViewToolStrip3.Name = "LogViewToolStrip3";
            this.LogViewToolStrip3.TabStop = true;
            //
            // LogOpenFileToolStripButton3
            //
            this.LogOpenFileToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFileToolStripButton3, "LogOpenFileToolStripButton3");
            this.LogOpenFileToolStripButton3.Name = "LogOpenFileToolStripButton3";
            //
            // toolStripSeparator25
            //
            this.toolStripSeparator25.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            //
            // LogViewPageMaxNumberToolStripComboBox3
            //
            resources.ApplyResources(this.LogViewPageMaxNumberToolStripComboBox3, "LogViewPageMaxNumberToolStripComboBox3");
            this.LogViewPageMaxNumberToolStripComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumberToolStripComboBox3.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumberToolStripComboBox3.Items"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox3.Items1"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox3.Items2"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox3.Items3"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox3.Items4")});
            this.LogViewPageMaxNumberToolStripComboBox3.Name = "LogViewPageMaxNumberToolStripComboBox3";
            //
            // toolStripSeparator26
            //
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            //
            // LogViewFirstPageToolStripButton3
            //
            resources.ApplyResources(this.LogViewFirstPageToolStripButton3, "LogViewFirstPageToolStripButton3");
            this.LogViewFirstPageToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPageToolStripButton3.Name = "LogViewFirstPageToolStripButton3";
            //
            // LogViewPrevPageToolStripButton3
            //
            resources.ApplyResources(this.LogViewPrevPageToolStripButton3, "LogViewPrevPageToolStripButton3");
            this.LogViewPrevPageToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPageToolStripButton3.Name = "LogViewPrevPageToolStripButton3";
            //
            // LogViewNextPageToolStripButton3
            //
            resources.ApplyResources(this.LogViewNextPageToolStripButton3, "LogViewNextPageToolStripButton3");
            this.LogViewNextPageToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPageToolStripButton3.Name = "LogViewNextPageToolStripButton3";
            //
            // LogViewLastPageToolStripButton3
            //
            resources.ApplyResources(this.LogViewLastPageToolStripButton3, "LogViewLastPageToolStripButton3");
            this.LogViewLastPageToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPageToolStripButton3.Name = "LogViewLastPageToolStripButton3";
            //
            // LogViewPageToolStripLabel3
            //
            this.LogViewPageToolStripLabel3.Name = "LogViewPageToolStripLabel3";
            resources.ApplyResources(this.LogViewPageToolStripLabel3, "LogViewPageToolStripLabel3");
            //
            // toolStripSeparator27
            //
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            //
            // LogViewPageToolStripTextBox3
            //
            this.LogViewPageToolStripTextBox3.Name = "LogViewPageToolStripTextBox3";
            resources.ApplyResources(this.LogViewPageToolStripTextBox3, "LogViewPageToolStripTextBox3");
            //
            // toolStripLabel16
            //
            this.toolStripLabel16.Name = "toolStripLabel16";
            resources.ApplyResources(this.toolStripLabel16, "toolStripLabel16");
            //
            // LogTotalPageToolStripLabel3
            //
            this.LogTotalPageToolStripLabel3.Name = "LogTotalPageToolStripLabel3";
            resources.ApplyResources(this.LogTotalPageToolStripLabel3, "LogTotalPageToolStripLabel3");
            //
            // GraphView3ToolPanel
            //
            resources.ApplyResources(this.GraphView3ToolPanel, "GraphView3ToolPanel");
            this.GraphView3ToolPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphView3ToolPanel.Controls.Add(this.SecCursorChannel3ComboBox);
            this.GraphView3ToolPanel.Controls.Add(this.PriCursorChannel3ComboBox);
            this.GraphView3ToolPanel.Controls.Add(this.GraphView3ToolStrip);
            this.GraphView3ToolPanel.Controls.Add(this.SecCursorValue3TextBox);
            this.GraphView3ToolPanel.Controls.Add(this.PriCursorValue3Label);
            this.GraphView3ToolPanel.Controls.Add(this.PriCursorValue3TextBox);
            this.GraphView3ToolPanel.Controls.Add(this.SecCursorValue3Label);
            this.GraphView3ToolPanel.Name = "GraphView3ToolPanel";
            //
            // SecCursorChannel3ComboBox
            //
            this.SecCursorChannel3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecCursorChannel3ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.SecCursorChannel3ComboBox, "SecCursorChannel3ComboBox");
            this.SecCursorChannel3ComboBox.Name = "SecCursorChannel3ComboBox";
            //
            // PriCursorChannel3ComboBox
            //
            this.PriCursorChannel3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriCursorChannel3ComboBox.FormattingEnabled = true;
            this.PriCursorChannel3ComboBox.Items.AddRange(new object[] {
            resources.GetString("PriCursorChannel3ComboBox.Items"),
            resources.GetString("PriCursorChannel3ComboBox.Items1")});
            resources.ApplyResources(this.PriCursorChannel3ComboBox, "PriCursorChannel3ComboBox");
            this.PriCursorChannel3ComboBox.Name = "PriCursorChannel3ComboBox";
            //
            // GraphView3ToolStrip
            //
            resources.ApplyResources(this.GraphView3ToolStrip, "GraphView3ToolStrip");
            this.GraphView3ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphView3ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GraphView3ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.GraphView3ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PriXCursor3ToolStripButton,
            this.SecXCursor3ToolStripButton,
            this.toolStripSeparator28,
            this.PanX3ToolStripButton,
            this.ZoomX3ToolStripButton,
            this.ZoomOut3ToolStripButton,
            this.toolStripSeparator29});
            this.GraphView3ToolStrip.Name = "GraphView3ToolStrip";
            //
            // PriXCursor3ToolStripButton
            //
            this.PriXCursor3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.PriXCursor3ToolStripButton, "PriXCursor3ToolStripButton");
            this.PriXCursor3ToolStripButton.Name = "PriXCursor3ToolStripButton";
            //
            // SecXCursor3ToolStripButton
            //
            this.SecXCursor3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.SecXCursor3ToolStripButton, "SecXCursor3ToolStripButton");
            this.SecXCursor3ToolStripButton.Name = "SecXCursor3ToolStripButton";
            //
            // toolStripSeparator28
            //
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            //
            // PanX3ToolStripButton
            //
            this.PanX3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.PanX3ToolStripButton, "PanX3ToolStripButton");
            this.PanX3ToolStripButton.Name = "PanX3ToolStripButton";
            //
            // ZoomX3ToolStripButton
            //
            this.ZoomX3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ZoomX3ToolStripButton, "ZoomX3ToolStripButton");
            this.ZoomX3ToolStripButton.Name = "ZoomX3ToolStripButton";
            //
            // ZoomOut3ToolStripButton
            //
            this.ZoomOut3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ZoomOut3ToolStripButton, "ZoomOut3ToolStripButton");
            this.ZoomOut3ToolStripButton.Name = "ZoomOut3ToolStripButton";
            //
            // toolStripSeparator29
            //
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            //
            // SecCursorValue3TextBox
            //
            this.SecCursorValue3TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SecCursorValue3TextBox, "SecCursorValue3TextBox");
            this.SecCursorValue3TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.SecCursorValue3TextBox.Name = "SecCursorValue3TextBox";
            this.SecCursorValue3TextBox.ReadOnly = true;
            //
            // PriCursorValue3Label
            //
            resources.ApplyResources(this.PriCursorValue3Label, "PriCursorValue3Label");
            this.PriCursorValue3Label.BackColor = System.Drawing.Color.Gainsboro;
            this.PriCursorValue3Label.ForeColor = System.Drawing.Color.Blue;
            this.PriCursorValue3Label.Name = "PriCursorValue3Label";
            //
            // PriCursorValue3TextBox
            //
            this.PriCursorValue3TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.PriCursorValue3TextBox, "PriCursorValue3TextBox");
            this.PriCursorValue3TextBox.ForeColor = System.Drawing.Color.Lime;
            this.PriCursorValue3TextBox.Name = "PriCursorValue3TextBox";
            this.PriCursorValue3TextBox.ReadOnly = true;
            //
            // SecCursorValue3Label
            //
            resources.ApplyResources(this.SecCursorValue3Label, "SecCursorValue3Label");
            this.SecCursorValue3Label.BackColor = System.Drawing.Color.Gainsboro;
            this.SecCursorValue3Label.ForeColor = System.Drawing.Color.Red;
            this.SecCursorValue3Label.Name = "SecCursorValue3Label";
            //
            // GraphYScale3GroupBox
            //
            resources.ApplyResources(this.GraphYScale3GroupBox, "GraphYScale3GroupBox");
            this.GraphYScale3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphYScale3GroupBox.Controls.Add(this.panel15);
            this.GraphYScale3GroupBox.Controls.Add(this.GraphPriYScaleHigh3Label);
            this.GraphYScale3GroupBox.Controls.Add(this.GraphPriYScaleHighScale3TextBox);
            this.GraphYScale3GroupBox.Controls.Add(this.GraphPriYScaleLow3Label);
            this.GraphYScale3GroupBox.Controls.Add(this.GraphPriYScaleLowScale3TextBox);
            this.GraphYScale3GroupBox.Name = "GraphYScale3GroupBox";
            this.GraphYScale3GroupBox.TabStop = false;
            //
            // panel15
            //
            this.panel15.Controls.Add(this.GraphPriYScaleAuto3CheckBox);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            //
            // GraphPriYScaleAuto3CheckBox
            //
            resources.ApplyResources(this.GraphPriYScaleAuto3CheckBox, "GraphPriYScaleAuto3CheckBox");
            this.GraphPriYScaleAuto3CheckBox.Checked = true;
            this.GraphPriYScaleAuto3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriYScaleAuto3CheckBox.Name = "GraphPriYScaleAuto3CheckBox";
            this.GraphPriYScaleAuto3CheckBox.UseVisualStyleBackColor = true;
            //
            // GraphPriYScaleHigh3Label
            //
            resources.ApplyResources(this.GraphPriYScaleHigh3Label, "GraphPriYScaleHigh3Label");
            this.GraphPriYScaleHigh3Label.Name = "GraphPriYScaleHigh3Label";
            //
            // GraphPriYScaleHighScale3TextBox
            //
            resources.ApplyResources(this.GraphPriYScaleHighScale3TextBox, "GraphPriYScaleHighScale3TextBox");
            this.GraphPriYScaleHighScale3TextBox.Name = "GraphPriYScaleHighScale3TextBox";
            //
            // GraphPriYScaleLow3Label
            //
            resources.ApplyResources(this.GraphPriYScaleLow3Label, "GraphPriYScaleLow3Label");
            this.GraphPriYScaleLow3Label.Name = "GraphPriYScaleLow3Label";
            //
            // GraphPriYScaleLowScale3TextBox
            //
            resources.ApplyResources(this.GraphPriYScaleLowScale3TextBox, "GraphPriYScaleLowScale3TextBox");
            this.GraphPriYScaleLowScale3TextBox.Name = "GraphPriYScaleLowScale3TextBox";
            //
            // GraphXScale3GroupBox
            //
            resources.ApplyResources(this.GraphXScale3GroupBox, "GraphXScale3GroupBox");
            this.GraphXScale3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphXScale3GroupBox.Controls.Add(this.panel16);
            this.GraphXScale3GroupBox.Controls.Add(this.GraphXScaleHigh3Label);
            this.GraphXScale3GroupBox.Controls.Add(this.GraphXScaleLow3Label);
            this.GraphXScale3GroupBox.Controls.Add(this.GraphXScaleHighScale3TextBox);
            this.GraphXScale3GroupBox.Controls.Add(this.GraphXScaleLowScale3TextBox);
            this.GraphXScale3GroupBox.Name = "GraphXScale3GroupBox";
            this.GraphXScale3GroupBox.TabStop = false;
            //
            // panel16
            //
            this.panel16.Controls.Add(this.GraphPriXScaleAuto3CheckBox);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            //
            // GraphPriXScaleAuto3CheckBox
            //
            resources.ApplyResources(this.GraphPriXScaleAuto3CheckBox, "GraphPriXScaleAuto3CheckBox");
            this.GraphPriXScaleAuto3CheckBox.Checked = true;
            this.GraphPriXScaleAuto3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriXScaleAuto3CheckBox.Name = "GraphPriXScaleAuto3CheckBox";
            this.GraphPriXScaleAuto3CheckBox.UseVisualStyleBackColor = true;
            //
            // GraphXScaleHigh3Label
            //
            resources.ApplyResources(this.GraphXScaleHigh3Label, "GraphXScaleHigh3Label");
            this.GraphXScaleHigh3Label.Name = "GraphXScaleHigh3Label";
            //
            // GraphXScaleLow3Label
            //
            resources.ApplyResources(this.GraphXScaleLow3Label, "GraphXScaleLow3Label");
            this.GraphXScaleLow3Label.Name = "GraphXScaleLow3Label";
            //
            // GraphXScaleHighScale3TextBox
            //
            resources.ApplyResources(this.GraphXScaleHighScale3TextBox, "GraphXScaleHighScale3TextBox");
            this.GraphXScaleHighScale3TextBox.Name = "GraphXScaleHighScale3TextBox";
            //
            // GraphXScaleLowScale3TextBox
            //
            resources.ApplyResources(this.GraphXScaleLowScale3TextBox, "GraphXScaleLowScale3TextBox");
            this.GraphXScaleLowScale3TextBox.Name = "GraphXScaleLowScale3TextBox";
            //
            // TrendChartOption3GroupBox
            //
            resources.ApplyResources(this.TrendChartOption3GroupBox, "TrendChartOption3GroupBox");
            this.TrendChartOption3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartOption3GroupBox.Controls.Add(this.Channels3Button);
            this.TrendChartOption3GroupBox.Name = "TrendChartOption3GroupBox";
            this.TrendChartOption3GroupBox.TabStop = false;
            //
            // Channels3Button
            //
            resources.ApplyResources(this.Channels3Button, "Channels3Button");
            this.Channels3Button.Name = "Channels3Button";
            this.Channels3Button.UseVisualStyleBackColor = true;
            this.Channels3Button.Click += new System.EventHandler(this.Channels3Button_Click);
            //
            // waveformGraph3
            //
            resources.ApplyResources(this.waveformGraph3, "waveformGraph3");
            this.waveformGraph3.BindingMethod = NationalInstruments.UI.BindableWaveformGraphMethod.UseNonNanPairsAsSingleWaveform;
            this.waveformGraph3.CanShowFocus = true;
            this.waveformGraph3.Caption = "TrendChart3";
            this.waveformGraph3.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.X3Cursor1,
            this.X3Cursor2});
            this.waveformGraph3.HoverInterval = System.TimeSpan.Parse("00:00:00.0010000");
            this.waveformGraph3.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY)
                        | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint));
            this.waveformGraph3.Name = "waveformGraph3";
            this.waveformGraph3.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot3});
            this.waveformGraph3.UseColorGenerator = true;
            this.waveformGraph3.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis4});
            this.waveformGraph3.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis5});
            this.X3Cursor1.Color = System.Drawing.Color.Lime;
            this.X3Cursor1.Plot = this.waveformPlot3;
            this.X3Cursor1.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            this.waveformPlot3.ToolTipsEnabled = true;
            this.waveformPlot3.XAxis = this.xAxis4;
            this.waveformPlot3.YAxis = this.yAxis5;
            this.xAxis4.EditRangeElapsedTimeFormat = "mm\\:ss";
            this.X3Cursor2.Color = System.Drawing.Color.Red;
            this.X3Cursor2.Plot = this.waveformPlot3;
            this.X3Cursor2.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            //
            // Histogram3TabPage
            //
            this.Histogram3TabPage.Controls.Add(this.OpenFile1GroupBox3);
            this.Histogram3TabPage.Controls.Add(this.panel17);
            this.Histogram3TabPage.Controls.Add(this.HistogramBins3GroupBox);
            this.Histogram3TabPage.Controls.Add(this.Histogram3GroupBox);
            this.Histogram3TabPage.Controls.Add(this.scatterGraph3);
            #endregion
        }
    }
}
