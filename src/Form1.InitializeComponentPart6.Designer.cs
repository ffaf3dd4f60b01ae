using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // Histogram3TabPage
            // 
            resources.ApplyResources(this.Histogram3TabPage, "Histogram3TabPage");
            this.Histogram3TabPage.Name = "Histogram3TabPage";
            this.Histogram3TabPage.UseVisualStyleBackColor = true;
            // 
            // OpenFile1GroupBox3
            // 
            resources.ApplyResources(this.OpenFile1GroupBox3, "OpenFile1GroupBox3");
            this.OpenFile1GroupBox3.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFile1GroupBox3.Controls.Add(this.LogTotal1Label3);
            this.OpenFile1GroupBox3.Controls.Add(this.LogTotalCHValue1Label3);
            this.OpenFile1GroupBox3.Controls.Add(this.LogTotalCount1Label3);
            this.OpenFile1GroupBox3.Controls.Add(this.LogTotalCH1Label3);
            this.OpenFile1GroupBox3.Controls.Add(this.label61);
            this.OpenFile1GroupBox3.Controls.Add(this.LogOpenCurrentFile1Button3);
            this.OpenFile1GroupBox3.Controls.Add(this.LogOpenFile1Button3);
            this.OpenFile1GroupBox3.Controls.Add(this.OpenFileName1Label3);
            this.OpenFile1GroupBox3.Controls.Add(this.FileName1label3);
            this.OpenFile1GroupBox3.Controls.Add(this.toolStrip8);
            this.OpenFile1GroupBox3.Name = "OpenFile1GroupBox3";
            this.OpenFile1GroupBox3.TabStop = false;
            // 
            // LogTotal1Label3
            // 
            resources.ApplyResources(this.LogTotal1Label3, "LogTotal1Label3");
            this.LogTotal1Label3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotal1Label3.Name = "LogTotal1Label3";
            // 
            // LogTotalCHValue1Label3
            // 
            resources.ApplyResources(this.LogTotalCHValue1Label3, "LogTotalCHValue1Label3");
            this.LogTotalCHValue1Label3.Name = "LogTotalCHValue1Label3";
            // 
            // LogTotalCount1Label3
            // 
            resources.ApplyResources(this.LogTotalCount1Label3, "LogTotalCount1Label3");
            this.LogTotalCount1Label3.Name = "LogTotalCount1Label3";
            // 
            // LogTotalCH1Label3
            // 
            resources.ApplyResources(this.LogTotalCH1Label3, "LogTotalCH1Label3");
            this.LogTotalCH1Label3.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCH1Label3.Name = "LogTotalCH1Label3";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label61.Name = "label61";
            // 
            // LogOpenCurrentFile1Button3
            // 
            resources.ApplyResources(this.LogOpenCurrentFile1Button3, "LogOpenCurrentFile1Button3");
            this.LogOpenCurrentFile1Button3.Name = "LogOpenCurrentFile1Button3";
            this.LogOpenCurrentFile1Button3.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFile1Button3.Click += new System.EventHandler(this.LogOpenCurrentFile1Button3_Click);
            // 
            // LogOpenFile1Button3
            // 
            resources.ApplyResources(this.LogOpenFile1Button3, "LogOpenFile1Button3");
            this.LogOpenFile1Button3.Name = "LogOpenFile1Button3";
            this.LogOpenFile1Button3.UseVisualStyleBackColor = true;
            this.LogOpenFile1Button3.Click += new System.EventHandler(this.LogOpenFile1Button3_Click);
            // 
            // OpenFileName1Label3
            // 
            resources.ApplyResources(this.OpenFileName1Label3, "OpenFileName1Label3");
            this.OpenFileName1Label3.Name = "OpenFileName1Label3";
            // 
            // FileName1label3
            // 
            resources.ApplyResources(this.FileName1label3, "FileName1label3");
            this.FileName1label3.Name = "FileName1label3";
            // 
            // toolStrip8
            // 
            this.toolStrip8.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.toolStrip8, "toolStrip8");
            this.toolStrip8.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFile1ToolStripButton3,
            this.toolStripSeparator30,
            this.LogViewPageMaxNumber1ToolStripComboBox3,
            this.toolStripSeparator31,
            this.LogViewFirstPage1ToolStripButton3,
            this.LogViewPrevPage1ToolStripButton3,
            this.LogViewNextPage1ToolStripButton3,
            this.LogViewLastPage1ToolStripButton3,
            this.toolStripSeparator32,
            this.LogViewPage1ToolStripLabel3,
            this.LogViewPage1ToolStripTextBox3,
            this.toolStripLabel19,
            this.LogTotalPage1ToolStripLabel3});
            this.toolStrip8.Name = "toolStrip8";
            this.toolStrip8.TabStop = true;
            // 
            // LogOpenFile1ToolStripButton3
            // 
            this.LogOpenFile1ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFile1ToolStripButton3, "LogOpenFile1ToolStripButton3");
            this.LogOpenFile1ToolStripButton3.Name = "LogOpenFile1ToolStripButton3";
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // LogViewPageMaxNumber1ToolStripComboBox3
            // 
            resources.ApplyResources(this.LogViewPageMaxNumber1ToolStripComboBox3, "LogViewPageMaxNumber1ToolStripComboBox3");
            this.LogViewPageMaxNumber1ToolStripComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumber1ToolStripComboBox3.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox3.Items"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox3.Items1"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox3.Items2"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox3.Items3"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox3.Items4")});
            this.LogViewPageMaxNumber1ToolStripComboBox3.Name = "LogViewPageMaxNumber1ToolStripComboBox3";
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // LogViewFirstPage1ToolStripButton3
            // 
            resources.ApplyResources(this.LogViewFirstPage1ToolStripButton3, "LogViewFirstPage1ToolStripButton3");
            this.LogViewFirstPage1ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPage1ToolStripButton3.Name = "LogViewFirstPage1ToolStripButton3";
            // 
            // LogViewPrevPage1ToolStripButton3
            // 
            resources.ApplyResources(this.LogViewPrevPage1ToolStripButton3, "LogViewPrevPage1ToolStripButton3");
            this.LogViewPrevPage1ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPage1ToolStripButton3.Name = "LogViewPrevPage1ToolStripButton3";
            // 
            // LogViewNextPage1ToolStripButton3
            // 
            resources.ApplyResources(this.LogViewNextPage1ToolStripButton3, "LogViewNextPage1ToolStripButton3");
            this.LogViewNextPage1ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPage1ToolStripButton3.Name = "LogViewNextPage1ToolStripButton3";
            // 
            // LogViewLastPage1ToolStripButton3
            // 
            resources.ApplyResources(this.LogViewLastPage1ToolStripButton3, "LogViewLastPage1ToolStripButton3");
            this.LogViewLastPage1ToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPage1ToolStripButton3.Name = "LogViewLastPage1ToolStripButton3";
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            // 
            // LogViewPage1ToolStripLabel3
            // 
            this.LogViewPage1ToolStripLabel3.Name = "LogViewPage1ToolStripLabel3";
            resources.ApplyResources(this.LogViewPage1ToolStripLabel3, "LogViewPage1ToolStripLabel3");
            // 
            // LogViewPage1ToolStripTextBox3
            // 
            this.LogViewPage1ToolStripTextBox3.Name = "LogViewPage1ToolStripTextBox3";
            resources.ApplyResources(this.LogViewPage1ToolStripTextBox3, "LogViewPage1ToolStripTextBox3");
            // 
            // toolStripLabel19
            // 
            this.toolStripLabel19.Name = "toolStripLabel19";
            resources.ApplyResources(this.toolStripLabel19, "toolStripLabel19");
            // 
            // LogTotalPage1ToolStripLabel3
            // 
            this.LogTotalPage1ToolStripLabel3.Name = "LogTotalPage1ToolStripLabel3";
            resources.ApplyResources(this.LogTotalPage1ToolStripLabel3, "LogTotalPage1ToolStripLabel3");
            // 
            // panel17
            // 
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.BackColor = System.Drawing.Color.Gainsboro;
            this.panel17.Controls.Add(this.HisTotalCount3TextBox);
            this.panel17.Controls.Add(this.HisTotalCount3Label);
            this.panel17.Controls.Add(this.HisPriCursorClass3TextBox);
            this.panel17.Controls.Add(this.HisPriCursorClass3Label);
            this.panel17.Controls.Add(this.HisPriCursorValue3Label);
            this.panel17.Controls.Add(this.HisPriCursorValue3TextBox);
            this.panel17.Controls.Add(this.HistogramView3ToolStrip);
            this.panel17.Name = "panel17";
            // 
            // HisTotalCount3TextBox
            // 
            resources.ApplyResources(this.HisTotalCount3TextBox, "HisTotalCount3TextBox");
            this.HisTotalCount3TextBox.Name = "HisTotalCount3TextBox";
            this.HisTotalCount3TextBox.ReadOnly = true;
            // 
            // HisTotalCount3Label
            // 
            resources.ApplyResources(this.HisTotalCount3Label, "HisTotalCount3Label");
            this.HisTotalCount3Label.Name = "HisTotalCount3Label";
            // 
            // HisPriCursorClass3TextBox
            // 
            resources.ApplyResources(this.HisPriCursorClass3TextBox, "HisPriCursorClass3TextBox");
            this.HisPriCursorClass3TextBox.Name = "HisPriCursorClass3TextBox";
            this.HisPriCursorClass3TextBox.ReadOnly = true;
            // 
            // HisPriCursorClass3Label
            // 
            resources.ApplyResources(this.HisPriCursorClass3Label, "HisPriCursorClass3Label");
            this.HisPriCursorClass3Label.Name = "HisPriCursorClass3Label";
            // 
            // HisPriCursorValue3Label
            // 
            resources.ApplyResources(this.HisPriCursorValue3Label, "HisPriCursorValue3Label");
            this.HisPriCursorValue3Label.Name = "HisPriCursorValue3Label";
            // 
            // HisPriCursorValue3TextBox
            // 
            resources.ApplyResources(this.HisPriCursorValue3TextBox, "HisPriCursorValue3TextBox");
            this.HisPriCursorValue3TextBox.Name = "HisPriCursorValue3TextBox";
            this.HisPriCursorValue3TextBox.ReadOnly = true;
            // 
            // HistogramView3ToolStrip
            // 
            resources.ApplyResources(this.HistogramView3ToolStrip, "HistogramView3ToolStrip");
            this.HistogramView3ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.HistogramView3ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.HistogramView3ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.HistogramView3ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HisPriXCursor3ToolStripButton,
            this.toolStripSeparator33,
            this.HisPanX3ToolStripButton,
            this.HisZoomX3ToolStripButton,
            this.toolStripSeparator34,
            this.HisZoomOut3ToolStripButton});
            this.HistogramView3ToolStrip.Name = "HistogramView3ToolStrip";
            // 
            // HisPriXCursor3ToolStripButton
            // 
            resources.ApplyResources(this.HisPriXCursor3ToolStripButton, "HisPriXCursor3ToolStripButton");
            this.HisPriXCursor3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPriXCursor3ToolStripButton.Name = "HisPriXCursor3ToolStripButton";
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // HisPanX3ToolStripButton
            // 
            resources.ApplyResources(this.HisPanX3ToolStripButton, "HisPanX3ToolStripButton");
            this.HisPanX3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPanX3ToolStripButton.Name = "HisPanX3ToolStripButton";
            // 
            // HisZoomX3ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomX3ToolStripButton, "HisZoomX3ToolStripButton");
            this.HisZoomX3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomX3ToolStripButton.Name = "HisZoomX3ToolStripButton";
            // 
            // toolStripSeparator34
            // 
            this.toolStripSeparator34.Name = "toolStripSeparator34";
            resources.ApplyResources(this.toolStripSeparator34, "toolStripSeparator34");
            // 
            // HisZoomOut3ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomOut3ToolStripButton, "HisZoomOut3ToolStripButton");
            this.HisZoomOut3ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomOut3ToolStripButton.Name = "HisZoomOut3ToolStripButton";
            // 
            // HistogramBins3GroupBox
            // 
            resources.ApplyResources(this.HistogramBins3GroupBox, "HistogramBins3GroupBox");
            this.HistogramBins3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.HistogramBins3GroupBox.Controls.Add(this.HistogramBins3Label);
            this.HistogramBins3GroupBox.Controls.Add(this.HistogramBins3NumericUpDown);
            this.HistogramBins3GroupBox.Name = "HistogramBins3GroupBox";
            this.HistogramBins3GroupBox.TabStop = false;
            // 
            // HistogramBins3Label
            // 
            resources.ApplyResources(this.HistogramBins3Label, "HistogramBins3Label");
            this.HistogramBins3Label.Name = "HistogramBins3Label";
            // 
            // HistogramBins3NumericUpDown
            // 
            resources.ApplyResources(this.HistogramBins3NumericUpDown, "HistogramBins3NumericUpDown");
            this.HistogramBins3NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HistogramBins3NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HistogramBins3NumericUpDown.Name = "HistogramBins3NumericUpDown";
            this.HistogramBins3NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Histogram3GroupBox
            // 
            resources.ApplyResources(this.Histogram3GroupBox, "Histogram3GroupBox");
            this.Histogram3GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.Histogram3GroupBox.Controls.Add(this.HistogramEnable3CheckBox);
            this.Histogram3GroupBox.Controls.Add(this.HistogramChannel3Label);
            this.Histogram3GroupBox.Controls.Add(this.HistogramChannel3ComboBox);
            this.Histogram3GroupBox.Name = "Histogram3GroupBox";
            this.Histogram3GroupBox.TabStop = false;
            // 
            // HistogramEnable3CheckBox
            // 
            resources.ApplyResources(this.HistogramEnable3CheckBox, "HistogramEnable3CheckBox");
            this.HistogramEnable3CheckBox.Name = "HistogramEnable3CheckBox";
            this.HistogramEnable3CheckBox.UseVisualStyleBackColor = true;
            // 
            // HistogramChannel3Label
            // 
            resources.ApplyResources(this.HistogramChannel3Label, "HistogramChannel3Label");
            this.HistogramChannel3Label.Name = "HistogramChannel3Label";
            // 
            // HistogramChannel3ComboBox
            // 
            this.HistogramChannel3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HistogramChannel3ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.HistogramChannel3ComboBox, "HistogramChannel3ComboBox");
            this.HistogramChannel3ComboBox.Name = "HistogramChannel3ComboBox";
            // 
            // scatterGraph3
            // 
            resources.ApplyResources(this.scatterGraph3, "scatterGraph3");
            this.scatterGraph3.Caption = "CH 101";
            this.scatterGraph3.Cursors.Add(this.HisX3Cursor1);
            this.scatterGraph3.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.scatterGraph3.Name = "scatterGraph3";
            this.scatterGraph3.Plots.Add(this.HistogramScatterPlot3);
            this.scatterGraph3.UseColorGenerator = true;
            this.scatterGraph3.XAxes.Add(this.HistogramXAxis3);
            this.scatterGraph3.YAxes.Add(this.yAxis6);
            // 
            // HisX3Cursor1
            // 
            this.HisX3Cursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.HisX3Cursor1.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.Nothing;
            this.HisX3Cursor1.Plot = this.HistogramScatterPlot3;
            this.HisX3Cursor1.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.HisX3Cursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
            this.HisX3Cursor1.Visible = false;
            // 
            // HistogramScatterPlot3
            // 
            this.HistogramScatterPlot3.FillMode = NationalInstruments.UI.PlotFillMode.FillAndPoints;
            this.HistogramScatterPlot3.FillToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot3.LineColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot3.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.HistogramScatterPlot3.LineStep = NationalInstruments.UI.LineStep.CenteredXYStep;
            this.HistogramScatterPlot3.LineToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot3.XAxis = this.HistogramXAxis3;
            this.HistogramScatterPlot3.YAxis = this.yAxis6;
            // 
            // Instrument4TabPage
            // 
            this.Instrument4TabPage.Controls.Add(this.ConfigureChannels4);
            resources.ApplyResources(this.Instrument4TabPage, "Instrument4TabPage");
            this.Instrument4TabPage.Name = "Instrument4TabPage";
            this.Instrument4TabPage.UseVisualStyleBackColor = true;
            // 
            // ConfigureChannels4
            // 
            resources.ApplyResources(this.ConfigureChannels4, "ConfigureChannels4");
            this.ConfigureChannels4.Controls.Add(this.ScanChannelSetup4TabPage);
            this.ConfigureChannels4.Controls.Add(this.ScanInterval4TabPage);
            this.ConfigureChannels4.Controls.Add(this.ScanData4TabPage);
            this.ConfigureChannels4.Controls.Add(this.ScanDataGraph4TabPage);
            this.ConfigureChannels4.Name = "ConfigureChannels4";
            this.ConfigureChannels4.SelectedIndex = 0;
            this.ConfigureChannels4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ConfigureChannels4_DrawItem);
            // 
            // ScanChannelSetup4TabPage
            // 
            this.ScanChannelSetup4TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanChannelSetup4TabPage.Controls.Add(this.SlotConfigure4);
            resources.ApplyResources(this.ScanChannelSetup4TabPage, "ScanChannelSetup4TabPage");
            this.ScanChannelSetup4TabPage.Name = "ScanChannelSetup4TabPage";
            // 
            // SlotConfigure4
            // 
            resources.ApplyResources(this.SlotConfigure4, "SlotConfigure4");
            this.SlotConfigure4.Controls.Add(this.Slot1Page4);
            this.SlotConfigure4.Controls.Add(this.Slot2Page4);
            this.SlotConfigure4.Controls.Add(this.Slot3Page4);
            this.SlotConfigure4.Controls.Add(this.Slot4Page4);
            this.SlotConfigure4.Multiline = true;
            this.SlotConfigure4.Name = "SlotConfigure4";
            this.SlotConfigure4.SelectedIndex = 0;
            this.SlotConfigure4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SlotConfigure4_DrawItem);
            this.SlotConfigure4.SelectedIndexChanged += new System.EventHandler(this.SlotConfigure4_SelectedIndexChanged);
            // 
            // Slot1Page4
            // 
            this.Slot1Page4.BackColor = System.Drawing.Color.Transparent;
            this.Slot1Page4.Controls.Add(this.Slot1dataGridView4);
            this.Slot1Page4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.Slot1Page4, "Slot1Page4");
            this.Slot1Page4.Name = "Slot1Page4";
            // 
            // Slot1dataGridView4
            // 
            this.Slot1dataGridView4.AllowUserToAddRows = false;
            this.Slot1dataGridView4.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot1dataGridView4, "Slot1dataGridView4");
            this.Slot1dataGridView4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot1dataGridView4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Slot1dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot1dataGridView4.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot1dataGridView4.Name = "Slot1dataGridView4";
            this.Slot1dataGridView4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot1dataGridView4.RowTemplate.Height = 24;
            this.Slot1dataGridView4.VirtualMode = true;
            this.Slot1dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentClick);
            this.Slot1dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellContentDoubleClick);
            this.Slot1dataGridView4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellEndEdit);
            this.Slot1dataGridView4.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot1dataGridView4_CellEnter);
            this.Slot1dataGridView4.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot1dataGridView4_ColumnWidthChanged);
            this.Slot1dataGridView4.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot1dataGridView4_EditingControlShowing);
            this.Slot1dataGridView4.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot1dataGridView_RowContextMenuStripNeeded);
            this.Slot1dataGridView4.SelectionChanged += new System.EventHandler(this.Slot1dataGridView4_SelectionChanged);
            this.Slot1dataGridView4.SizeChanged += new System.EventHandler(this.Slot1dataGridView4_SizeChanged);
            // 
            // Slot2Page4
            // 
            this.Slot2Page4.Controls.Add(this.Slot2dataGridView4);
            resources.ApplyResources(this.Slot2Page4, "Slot2Page4");
            this.Slot2Page4.Name = "Slot2Page4";
            this.Slot2Page4.UseVisualStyleBackColor = true;
            // 
            // Slot2dataGridView4
            // 
            this.Slot2dataGridView4.AllowUserToAddRows = false;
            this.Slot2dataGridView4.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot2dataGridView4, "Slot2dataGridView4");
            this.Slot2dataGridView4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot2dataGridView4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Slot2dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot2dataGridView4.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot2dataGridView4.MultiSelect = false;
            this.Slot2dataGridView4.Name = "Slot2dataGridView4";
            this.Slot2dataGridView4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot2dataGridView4.RowTemplate.Height = 24;
            this.Slot2dataGridView4.VirtualMode = true;
            this.Slot2dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentClick);
            this.Slot2dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellContentDoubleClick);
            this.Slot2dataGridView4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot2dataGridView4_CellEndEdit);
            this.Slot2dataGridView4.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot2dataGridView4_ColumnWidthChanged);
            this.Slot2dataGridView4.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot2dataGridView4_EditingControlShowing);
            this.Slot2dataGridView4.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot2dataGridView_RowContextMenuStripNeeded);
            this.Slot2dataGridView4.SelectionChanged += new System.EventHandler(this.Slot2dataGridView4_SelectionChanged);
            this.Slot2dataGridView4.SizeChanged += new System.EventHandler(this.Slot2dataGridView4_SizeChanged);
            // 
            // Slot3Page4
            // 
            this.Slot3Page4.Controls.Add(this.Slot3dataGridView4);
            resources.ApplyResources(this.Slot3Page4, "Slot3Page4");
            this.Slot3Page4.Name = "Slot3Page4";
            this.Slot3Page4.UseVisualStyleBackColor = true;
            // 
            // Slot3dataGridView4
            // 
            this.Slot3dataGridView4.AllowUserToAddRows = false;
            this.Slot3dataGridView4.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.Slot3dataGridView4, "Slot3dataGridView4");
            this.Slot3dataGridView4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Slot3dataGridView4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Slot3dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Slot3dataGridView4.MultiSelect = false;
            this.Slot3dataGridView4.Name = "Slot3dataGridView4";
            this.Slot3dataGridView4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Slot3dataGridView4.RowTemplate.Height = 24;
            this.Slot3dataGridView4.VirtualMode = true;
            this.Slot3dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentClick);
            this.Slot3dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellContentDoubleClick);
            this.Slot3dataGridView4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot3dataGridView4_CellEndEdit);
            this.Slot3dataGridView4.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot3dataGridView4_ColumnWidthChanged);
            this.Slot3dataGridView4.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot3dataGridView4_EditingControlShowing);
            this.Slot3dataGridView4.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot3dataGridView4.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot3dataGridView_RowContextMenuStripNeeded);
            this.Slot3dataGridView4.SelectionChanged += new System.EventHandler(this.Slot3dataGridView4_SelectionChanged);
            this.Slot3dataGridView4.SizeChanged += new System.EventHandler(this.Slot3dataGridView4_SizeChanged);
            // 
            // Slot4Page4
            // 
            this.Slot4Page4.Controls.Add(this.Slot4dataGridView4);
            resources.ApplyResources(this.Slot4Page4, "Slot4Page4");
            this.Slot4Page4.Name = "Slot4Page4";
            this.Slot4Page4.UseVisualStyleBackColor = true;
            // 
            // Slot4dataGridView4
            // 
            resources.ApplyResources(this.Slot4dataGridView4, "Slot4dataGridView4");
            this.Slot4dataGridView4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.Slot4dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Slot4dataGridView4.Name = "Slot4dataGridView4";
            this.Slot4dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentClick);
            this.Slot4dataGridView4.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellContentDoubleClick);
            this.Slot4dataGridView4.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Slot4dataGridView4_CellEndEdit);
            this.Slot4dataGridView4.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.Slot4dataGridView4_ColumnWidthChanged);
            this.Slot4dataGridView4.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Slot4dataGridView4_EditingControlShowing);
            this.Slot4dataGridView4.ContextMenuStrip = this.ContextMenuStrip1;
            this.Slot4dataGridView4.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.Slot4dataGridView_RowContextMenuStripNeeded);
            this.Slot4dataGridView4.SelectionChanged += new System.EventHandler(this.Slot4dataGridView4_SelectionChanged);
            this.Slot4dataGridView4.SizeChanged += new System.EventHandler(this.Slot4dataGridView4_SizeChanged);
            // 
            // ScanInterval4TabPage
            // 
            this.ScanInterval4TabPage.BackColor = System.Drawing.Color.Lavender;
            this.ScanInterval4TabPage.Controls.Add(this.panel18);
            this.ScanInterval4TabPage.Controls.Add(this.GraphDisplayMode4GroupBox);
            this.ScanInterval4TabPage.Controls.Add(this.LogFileName4GroupBox);
            this.ScanInterval4TabPage.Controls.Add(this.ScanEnd4GroupBox);
            this.ScanInterval4TabPage.Controls.Add(this.ScanStart4GroupBox);
            resources.ApplyResources(this.ScanInterval4TabPage, "ScanInterval4TabPage");
            this.ScanInterval4TabPage.Name = "ScanInterval4TabPage";
            // 
            // panel18
            // 
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panel18.Controls.Add(this.AutoGain4GroupBox);
            this.panel18.Controls.Add(this.DataDisplayMode4GroupBox);
            this.panel18.Name = "panel18";
            // 
            // AutoGain4GroupBox
            // 
            this.AutoGain4GroupBox.Controls.Add(this.AutoGainUseSpeed4ComboBox);
            this.AutoGain4GroupBox.Controls.Add(this.AutoGainUseSpeed4Label);
            resources.ApplyResources(this.AutoGain4GroupBox, "AutoGain4GroupBox");
            this.AutoGain4GroupBox.Name = "AutoGain4GroupBox";
            this.AutoGain4GroupBox.TabStop = false;
            // 
            // AutoGainUseSpeed4ComboBox
            // 
            this.AutoGainUseSpeed4ComboBox.FormattingEnabled = true;
            this.AutoGainUseSpeed4ComboBox.Items.AddRange(new object[] {
            resources.GetString("AutoGainUseSpeed4ComboBox.Items"),
            resources.GetString("AutoGainUseSpeed4ComboBox.Items1"),
            resources.GetString("AutoGainUseSpeed4ComboBox.Items2"),
            resources.GetString("AutoGainUseSpeed4ComboBox.Items3"),
            resources.GetString("AutoGainUseSpeed4ComboBox.Items4"),
            resources.GetString("AutoGainUseSpeed4ComboBox.Items5")});
            resources.ApplyResources(this.AutoGainUseSpeed4ComboBox, "AutoGainUseSpeed4ComboBox");
            this.AutoGainUseSpeed4ComboBox.Name = "AutoGainUseSpeed4ComboBox";
            this.AutoGainUseSpeed4ComboBox.SelectedIndexChanged += new System.EventHandler(this.AutoGainUseSpeed4ComboBox_SelectedIndexChanged);
            // 
            // AutoGainUseSpeed4Label
            // 
            resources.ApplyResources(this.AutoGainUseSpeed4Label, "AutoGainUseSpeed4Label");
            this.AutoGainUseSpeed4Label.Name = "AutoGainUseSpeed4Label";
            // 
            // DataDisplayMode4GroupBox
            // 
            this.DataDisplayMode4GroupBox.Controls.Add(this.DataDisplayMode2RadioButton4);
            this.DataDisplayMode4GroupBox.Controls.Add(this.DataDisplayMode1RadioButton4);
            resources.ApplyResources(this.DataDisplayMode4GroupBox, "DataDisplayMode4GroupBox");
            this.DataDisplayMode4GroupBox.Name = "DataDisplayMode4GroupBox";
            this.DataDisplayMode4GroupBox.TabStop = false;
            // 
            // DataDisplayMode2RadioButton4
            // 
            resources.ApplyResources(this.DataDisplayMode2RadioButton4, "DataDisplayMode2RadioButton4");
            this.DataDisplayMode2RadioButton4.Name = "DataDisplayMode2RadioButton4";
            this.DataDisplayMode2RadioButton4.TabStop = true;
            this.DataDisplayMode2RadioButton4.UseVisualStyleBackColor = true;
            // 
            // DataDisplayMode1RadioButton4
            // 
            resources.ApplyResources(this.DataDisplayMode1RadioButton4, "DataDisplayMode1RadioButton4");
            this.DataDisplayMode1RadioButton4.Name = "DataDisplayMode1RadioButton4";
            this.DataDisplayMode1RadioButton4.TabStop = true;
            this.DataDisplayMode1RadioButton4.UseVisualStyleBackColor = true;
            // 
            // GraphDisplayMode4GroupBox
            // 
            this.GraphDisplayMode4GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphDisplayMode4GroupBox.Controls.Add(this.GraphRecentBufferSize4NumericUpDown);
            this.GraphDisplayMode4GroupBox.Controls.Add(this.BufferSize4Label);
            this.GraphDisplayMode4GroupBox.Controls.Add(this.GraphRecentRadio4Button);
            resources.ApplyResources(this.GraphDisplayMode4GroupBox, "GraphDisplayMode4GroupBox");
            this.GraphDisplayMode4GroupBox.Name = "GraphDisplayMode4GroupBox";
            this.GraphDisplayMode4GroupBox.TabStop = false;
            // 
            // GraphRecentBufferSize4NumericUpDown
            // 
            resources.ApplyResources(this.GraphRecentBufferSize4NumericUpDown, "GraphRecentBufferSize4NumericUpDown");
            this.GraphRecentBufferSize4NumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.GraphRecentBufferSize4NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.GraphRecentBufferSize4NumericUpDown.Name = "GraphRecentBufferSize4NumericUpDown";
            this.GraphRecentBufferSize4NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // BufferSize4Label
            // 
            resources.ApplyResources(this.BufferSize4Label, "BufferSize4Label");
            this.BufferSize4Label.Name = "BufferSize4Label";
            // 
            // GraphRecentRadio4Button
            // 
            resources.ApplyResources(this.GraphRecentRadio4Button, "GraphRecentRadio4Button");
            this.GraphRecentRadio4Button.Checked = true;
            this.GraphRecentRadio4Button.Name = "GraphRecentRadio4Button";
            this.GraphRecentRadio4Button.TabStop = true;
            this.GraphRecentRadio4Button.UseVisualStyleBackColor = true;
            // 
            // LogFileName4GroupBox
            // 
            this.LogFileName4GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.LogFileName4GroupBox.Controls.Add(this.Directory4Button);
            this.LogFileName4GroupBox.Controls.Add(this.panel19);
            this.LogFileName4GroupBox.Controls.Add(this.LogManualName4RadioButton);
            this.LogFileName4GroupBox.Controls.Add(this.LogTimeName4RadioButton);
            this.LogFileName4GroupBox.Controls.Add(this.LogCountName4RadioButton);
            this.LogFileName4GroupBox.Controls.Add(this.SaveFileName4TextBox);
            this.LogFileName4GroupBox.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.LogFileName4GroupBox, "LogFileName4GroupBox");
            this.LogFileName4GroupBox.Name = "LogFileName4GroupBox";
            this.LogFileName4GroupBox.TabStop = false;
            // 
            // Directory4Button
            // 
            resources.ApplyResources(this.Directory4Button, "Directory4Button");
            this.Directory4Button.Name = "Directory4Button";
            this.Directory4Button.UseVisualStyleBackColor = true;
            this.Directory4Button.Click += new System.EventHandler(this.Directory4Button_Click);
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.LogOfRows4Label);
            this.panel19.Controls.Add(this.LogOfRows4ComboBox);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // LogOfRows4Label
            // 
            resources.ApplyResources(this.LogOfRows4Label, "LogOfRows4Label");
            this.LogOfRows4Label.Name = "LogOfRows4Label";
            // 
            // LogOfRows4ComboBox
            // 
            this.LogOfRows4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogOfRows4ComboBox.FormattingEnabled = true;
            this.LogOfRows4ComboBox.Items.AddRange(new object[] {
            resources.GetString("LogOfRows4ComboBox.Items"),
            resources.GetString("LogOfRows4ComboBox.Items1"),
            resources.GetString("LogOfRows4ComboBox.Items2")});
            resources.ApplyResources(this.LogOfRows4ComboBox, "LogOfRows4ComboBox");
            this.LogOfRows4ComboBox.Name = "LogOfRows4ComboBox";
            // 
            // LogManualName4RadioButton
            // 
            resources.ApplyResources(this.LogManualName4RadioButton, "LogManualName4RadioButton");
            this.LogManualName4RadioButton.Name = "LogManualName4RadioButton";
            this.LogManualName4RadioButton.TabStop = true;
            this.LogManualName4RadioButton.UseVisualStyleBackColor = true;
            // 
            // LogTimeName4RadioButton
            // 
            resources.ApplyResources(this.LogTimeName4RadioButton, "LogTimeName4RadioButton");
            this.LogTimeName4RadioButton.Name = "LogTimeName4RadioButton";
            this.LogTimeName4RadioButton.UseVisualStyleBackColor = true;
            // 
            // LogCountName4RadioButton
            // 
            resources.ApplyResources(this.LogCountName4RadioButton, "LogCountName4RadioButton");
            this.LogCountName4RadioButton.Checked = true;
            this.LogCountName4RadioButton.Name = "LogCountName4RadioButton";
            this.LogCountName4RadioButton.TabStop = true;
            this.LogCountName4RadioButton.UseVisualStyleBackColor = true;
            // 
            // SaveFileName4TextBox
            // 
            resources.ApplyResources(this.SaveFileName4TextBox, "SaveFileName4TextBox");
            this.SaveFileName4TextBox.Name = "SaveFileName4TextBox";
            // 
            // ScanEnd4GroupBox
            // 
            resources.ApplyResources(this.ScanEnd4GroupBox, "ScanEnd4GroupBox");
            this.ScanEnd4GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEnd4DateTimePicker);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndAtTime4RadioButton);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndAtManual4RadioButton);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationSec4Label);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationSec4NumericUpDown);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationMin4Label);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationMin4NumericUpDown);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationHour4Label);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndInterver4NumericUpDown);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDurationHour4NumericUpDown);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndDuration4RadioButton);
            this.ScanEnd4GroupBox.Controls.Add(this.ScanEndAtInterval4RadioButton);
            this.ScanEnd4GroupBox.Name = "ScanEnd4GroupBox";
            this.ScanEnd4GroupBox.TabStop = false;
            // 
            // ScanEnd4DateTimePicker
            // 
            resources.ApplyResources(this.ScanEnd4DateTimePicker, "ScanEnd4DateTimePicker");
            this.ScanEnd4DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanEnd4DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanEnd4DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanEnd4DateTimePicker.Name = "ScanEnd4DateTimePicker";
            // 
            // ScanEndAtTime4RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtTime4RadioButton, "ScanEndAtTime4RadioButton");
            this.ScanEndAtTime4RadioButton.Name = "ScanEndAtTime4RadioButton";
            this.ScanEndAtTime4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndAtManual4RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtManual4RadioButton, "ScanEndAtManual4RadioButton");
            this.ScanEndAtManual4RadioButton.Checked = true;
            this.ScanEndAtManual4RadioButton.Name = "ScanEndAtManual4RadioButton";
            this.ScanEndAtManual4RadioButton.TabStop = true;
            this.ScanEndAtManual4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndDurationSec4Label
            // 
            resources.ApplyResources(this.ScanEndDurationSec4Label, "ScanEndDurationSec4Label");
            this.ScanEndDurationSec4Label.Name = "ScanEndDurationSec4Label";
            // 
            // ScanEndDurationSec4NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationSec4NumericUpDown, "ScanEndDurationSec4NumericUpDown");
            this.ScanEndDurationSec4NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationSec4NumericUpDown.Name = "ScanEndDurationSec4NumericUpDown";
            // 
            // ScanEndDurationMin4Label
            // 
            resources.ApplyResources(this.ScanEndDurationMin4Label, "ScanEndDurationMin4Label");
            this.ScanEndDurationMin4Label.Name = "ScanEndDurationMin4Label";
            // 
            // ScanEndDurationMin4NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationMin4NumericUpDown, "ScanEndDurationMin4NumericUpDown");
            this.ScanEndDurationMin4NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.ScanEndDurationMin4NumericUpDown.Name = "ScanEndDurationMin4NumericUpDown";
            // 
            // ScanEndDurationHour4Label
            // 
            resources.ApplyResources(this.ScanEndDurationHour4Label, "ScanEndDurationHour4Label");
            this.ScanEndDurationHour4Label.Name = "ScanEndDurationHour4Label";
            // 
            // ScanEndInterver4NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndInterver4NumericUpDown, "ScanEndInterver4NumericUpDown");
            this.ScanEndInterver4NumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.ScanEndInterver4NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ScanEndInterver4NumericUpDown.Name = "ScanEndInterver4NumericUpDown";
            this.ScanEndInterver4NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ScanEndDurationHour4NumericUpDown
            // 
            resources.ApplyResources(this.ScanEndDurationHour4NumericUpDown, "ScanEndDurationHour4NumericUpDown");
            this.ScanEndDurationHour4NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.ScanEndDurationHour4NumericUpDown.Name = "ScanEndDurationHour4NumericUpDown";
            // 
            // ScanEndDuration4RadioButton
            // 
            resources.ApplyResources(this.ScanEndDuration4RadioButton, "ScanEndDuration4RadioButton");
            this.ScanEndDuration4RadioButton.Name = "ScanEndDuration4RadioButton";
            this.ScanEndDuration4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanEndAtInterval4RadioButton
            // 
            resources.ApplyResources(this.ScanEndAtInterval4RadioButton, "ScanEndAtInterval4RadioButton");
            this.ScanEndAtInterval4RadioButton.Name = "ScanEndAtInterval4RadioButton";
            this.ScanEndAtInterval4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStart4GroupBox
            // 
            resources.ApplyResources(this.ScanStart4GroupBox, "ScanStart4GroupBox");
            this.ScanStart4GroupBox.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ScanStart4GroupBox.Controls.Add(this.Interval4GroupBox);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStartAlarm4ComboBox);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStartAtAlarm4RadioButton);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStart4DateTimePicker);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStartAtExtTrigger4RadioButton);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStartAtTime4RadioButton);
            this.ScanStart4GroupBox.Controls.Add(this.ScanStartAtIMM4RadioButton);
            this.ScanStart4GroupBox.Name = "ScanStart4GroupBox";
            this.ScanStart4GroupBox.TabStop = false;
            // 
            // Interval4GroupBox
            // 
            this.Interval4GroupBox.BackColor = System.Drawing.Color.LightGray;
            this.Interval4GroupBox.Controls.Add(this.ScanIntervalms4Label);
            this.Interval4GroupBox.Controls.Add(this.LogIntervalms4NumericUpDown);
            this.Interval4GroupBox.Controls.Add(this.ScanIntervalSec4Label);
            this.Interval4GroupBox.Controls.Add(this.LogIntervalSec4NumericUpDown);
            this.Interval4GroupBox.Controls.Add(this.ScanIntervalMin4Label);
            this.Interval4GroupBox.Controls.Add(this.LogIntervalMin4NumericUpDown);
            this.Interval4GroupBox.Controls.Add(this.ScanIntervalHour4Label);
            this.Interval4GroupBox.Controls.Add(this.LogIntervalHour4NumericUpDown);
            resources.ApplyResources(this.Interval4GroupBox, "Interval4GroupBox");
            this.Interval4GroupBox.Name = "Interval4GroupBox";
            this.Interval4GroupBox.TabStop = false;
            // 
            // ScanIntervalms4Label
            // 
            resources.ApplyResources(this.ScanIntervalms4Label, "ScanIntervalms4Label");
            this.ScanIntervalms4Label.Name = "ScanIntervalms4Label";
            // 
            // LogIntervalms4NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalms4NumericUpDown, "LogIntervalms4NumericUpDown");
            this.LogIntervalms4NumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.LogIntervalms4NumericUpDown.Name = "LogIntervalms4NumericUpDown";
            // 
            // ScanIntervalSec4Label
            // 
            resources.ApplyResources(this.ScanIntervalSec4Label, "ScanIntervalSec4Label");
            this.ScanIntervalSec4Label.Name = "ScanIntervalSec4Label";
            // 
            // LogIntervalSec4NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalSec4NumericUpDown, "LogIntervalSec4NumericUpDown");
            this.LogIntervalSec4NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalSec4NumericUpDown.Name = "LogIntervalSec4NumericUpDown";
            // 
            // ScanIntervalMin4Label
            // 
            resources.ApplyResources(this.ScanIntervalMin4Label, "ScanIntervalMin4Label");
            this.ScanIntervalMin4Label.Name = "ScanIntervalMin4Label";
            // 
            // LogIntervalMin4NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalMin4NumericUpDown, "LogIntervalMin4NumericUpDown");
            this.LogIntervalMin4NumericUpDown.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.LogIntervalMin4NumericUpDown.Name = "LogIntervalMin4NumericUpDown";
            // 
            // ScanIntervalHour4Label
            // 
            resources.ApplyResources(this.ScanIntervalHour4Label, "ScanIntervalHour4Label");
            this.ScanIntervalHour4Label.Name = "ScanIntervalHour4Label";
            // 
            // LogIntervalHour4NumericUpDown
            // 
            resources.ApplyResources(this.LogIntervalHour4NumericUpDown, "LogIntervalHour4NumericUpDown");
            this.LogIntervalHour4NumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.LogIntervalHour4NumericUpDown.Name = "LogIntervalHour4NumericUpDown";
            // 
            // ScanStartAlarm4ComboBox
            // 
            this.ScanStartAlarm4ComboBox.DisplayMember = "0";
            this.ScanStartAlarm4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.ScanStartAlarm4ComboBox, "ScanStartAlarm4ComboBox");
            this.ScanStartAlarm4ComboBox.FormattingEnabled = true;
            this.ScanStartAlarm4ComboBox.Items.AddRange(new object[] {
            resources.GetString("ScanStartAlarm4ComboBox.Items"),
            resources.GetString("ScanStartAlarm4ComboBox.Items1"),
            resources.GetString("ScanStartAlarm4ComboBox.Items2"),
            resources.GetString("ScanStartAlarm4ComboBox.Items3")});
            this.ScanStartAlarm4ComboBox.Name = "ScanStartAlarm4ComboBox";
            // 
            // ScanStartAtAlarm4RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtAlarm4RadioButton, "ScanStartAtAlarm4RadioButton");
            this.ScanStartAtAlarm4RadioButton.Name = "ScanStartAtAlarm4RadioButton";
            this.ScanStartAtAlarm4RadioButton.TabStop = true;
            this.ScanStartAtAlarm4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStart4DateTimePicker
            // 
            resources.ApplyResources(this.ScanStart4DateTimePicker, "ScanStart4DateTimePicker");
            this.ScanStart4DateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ScanStart4DateTimePicker.MaxDate = new System.DateTime(2200, 12, 31, 0, 0, 0, 0);
            this.ScanStart4DateTimePicker.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.ScanStart4DateTimePicker.Name = "ScanStart4DateTimePicker";
            this.ScanStart4DateTimePicker.Value = new System.DateTime(2022, 5, 23, 15, 38, 21, 0);
            // 
            // ScanStartAtExtTrigger4RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtExtTrigger4RadioButton, "ScanStartAtExtTrigger4RadioButton");
            this.ScanStartAtExtTrigger4RadioButton.Name = "ScanStartAtExtTrigger4RadioButton";
            this.ScanStartAtExtTrigger4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStartAtTime4RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtTime4RadioButton, "ScanStartAtTime4RadioButton");
            this.ScanStartAtTime4RadioButton.Name = "ScanStartAtTime4RadioButton";
            this.ScanStartAtTime4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanStartAtIMM4RadioButton
            // 
            resources.ApplyResources(this.ScanStartAtIMM4RadioButton, "ScanStartAtIMM4RadioButton");
            this.ScanStartAtIMM4RadioButton.Checked = true;
            this.ScanStartAtIMM4RadioButton.Name = "ScanStartAtIMM4RadioButton";
            this.ScanStartAtIMM4RadioButton.TabStop = true;
            this.ScanStartAtIMM4RadioButton.UseVisualStyleBackColor = true;
            // 
            // ScanData4TabPage
            // 
            this.ScanData4TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanData4TabPage.Controls.Add(this.ScanData4dataGridView);
            resources.ApplyResources(this.ScanData4TabPage, "ScanData4TabPage");
            this.ScanData4TabPage.Name = "ScanData4TabPage";
            // 
            // ScanData4dataGridView
            // 
            resources.ApplyResources(this.ScanData4dataGridView, "ScanData4dataGridView");
            this.ScanData4dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ScanData4dataGridView.MultiSelect = false;
            this.ScanData4dataGridView.Name = "ScanData4dataGridView";
            this.ScanData4dataGridView.ReadOnly = true;
            this.ScanData4dataGridView.RowTemplate.Height = 24;
            // 
            // ScanDataGraph4TabPage
            // 
            this.ScanDataGraph4TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanDataGraph4TabPage.Controls.Add(this.Graph4TabControl);
            resources.ApplyResources(this.ScanDataGraph4TabPage, "ScanDataGraph4TabPage");
            this.ScanDataGraph4TabPage.Name = "ScanDataGraph4TabPage";
            // 
            // Graph4TabControl
            // 
            resources.ApplyResources(this.Graph4TabControl, "Graph4TabControl");
            this.Graph4TabControl.Controls.Add(this.TrendChart4TabPage);
            this.Graph4TabControl.Controls.Add(this.Histogram4TabPage);
            this.Graph4TabControl.Multiline = true;
            this.Graph4TabControl.Name = "Graph4TabControl";
            this.Graph4TabControl.SelectedIndex = 0;
            // 
            // TrendChart4TabPage
            // 
            this.TrendChart4TabPage.Controls.Add(this.TrendChartCapture4GroupBox);
            this.TrendChart4TabPage.Controls.Add(this.OpenFileGroupBox4);
            this.TrendChart4TabPage.Controls.Add(this.GraphView4ToolPanel);
            this.TrendChart4TabPage.Controls.Add(this.GraphYScale4GroupBox);
            this.TrendChart4TabPage.Controls.Add(this.GraphXScale4GroupBox);
            this.TrendChart4TabPage.Controls.Add(this.TrendChartOption4GroupBox);
            this.TrendChart4TabPage.Controls.Add(this.waveformGraph4);
            resources.ApplyResources(this.TrendChart4TabPage, "TrendChart4TabPage");
            this.TrendChart4TabPage.Name = "TrendChart4TabPage";
            this.TrendChart4TabPage.UseVisualStyleBackColor = true;
            // 
            // TrendChartCapture4GroupBox
            // 
            resources.ApplyResources(this.TrendChartCapture4GroupBox, "TrendChartCapture4GroupBox");
            this.TrendChartCapture4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartCapture4GroupBox.Controls.Add(this.TrendChartCapture4Button);
            this.TrendChartCapture4GroupBox.Name = "TrendChartCapture4GroupBox";
            this.TrendChartCapture4GroupBox.TabStop = false;
            // 
            // TrendChartCapture4Button
            // 
            resources.ApplyResources(this.TrendChartCapture4Button, "TrendChartCapture4Button");
            this.TrendChartCapture4Button.Name = "TrendChartCapture4Button";
            this.TrendChartCapture4Button.UseVisualStyleBackColor = true;
            this.TrendChartCapture4Button.Click += new System.EventHandler(this.ScreenShot4Button_Click);
            // 
            // OpenFileGroupBox4
            // 
            resources.ApplyResources(this.OpenFileGroupBox4, "OpenFileGroupBox4");
            this.OpenFileGroupBox4.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFileGroupBox4.Controls.Add(this.LogTotalCHValueLabel4);
            this.OpenFileGroupBox4.Controls.Add(this.LogTotalCHLabel4);
            this.OpenFileGroupBox4.Controls.Add(this.LogTotalCountLabel4);
            this.OpenFileGroupBox4.Controls.Add(this.LogTotalLabel4);
            this.OpenFileGroupBox4.Controls.Add(this.LogOpenCurrentFileButton4);
            this.OpenFileGroupBox4.Controls.Add(this.LogOpenFileButton4);
            this.OpenFileGroupBox4.Controls.Add(this.OpenFileNameLabel4);
            this.OpenFileGroupBox4.Controls.Add(this.FileNamelabel4);
            this.OpenFileGroupBox4.Controls.Add(this.LogViewToolStrip4);
            this.OpenFileGroupBox4.Name = "OpenFileGroupBox4";
            this.OpenFileGroupBox4.TabStop = false;
            // 
            // LogTotalCHValueLabel4
            // 
            resources.ApplyResources(this.LogTotalCHValueLabel4, "LogTotalCHValueLabel4");
            this.LogTotalCHValueLabel4.Name = "LogTotalCHValueLabel4";
            // 
            // LogTotalCHLabel4
            // 
            resources.ApplyResources(this.LogTotalCHLabel4, "LogTotalCHLabel4");
            this.LogTotalCHLabel4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCHLabel4.Name = "LogTotalCHLabel4";
            // 
            // LogTotalCountLabel4
            // 
            resources.ApplyResources(this.LogTotalCountLabel4, "LogTotalCountLabel4");
            this.LogTotalCountLabel4.Name = "LogTotalCountLabel4";
            // 
            // LogTotalLabel4
            // 
            resources.ApplyResources(this.LogTotalLabel4, "LogTotalLabel4");
            this.LogTotalLabel4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalLabel4.Name = "LogTotalLabel4";
            // 
            // LogOpenCurrentFileButton4
            // 
            resources.ApplyResources(this.LogOpenCurrentFileButton4, "LogOpenCurrentFileButton4");
            this.LogOpenCurrentFileButton4.Name = "LogOpenCurrentFileButton4";
            this.LogOpenCurrentFileButton4.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFileButton4.Click += new System.EventHandler(this.LogOpenCurrentFileButton4_Click);
            // 
            // LogOpenFileButton4
            // 
            resources.ApplyResources(this.LogOpenFileButton4, "LogOpenFileButton4");
            this.LogOpenFileButton4.Name = "LogOpenFileButton4";
            this.LogOpenFileButton4.UseVisualStyleBackColor = true;
            this.LogOpenFileButton4.Click += new System.EventHandler(this.LogOpenFileButton4_Click);
            // 
            // OpenFileNameLabel4
            // 
            resources.ApplyResources(this.OpenFileNameLabel4, "OpenFileNameLabel4");
            this.OpenFileNameLabel4.Name = "OpenFileNameLabel4";
            // 
            // FileNamelabel4
            // 
            resources.ApplyResources(this.FileNamelabel4, "FileNamelabel4");
            this.FileNamelabel4.Name = "FileNamelabel4";
            // 
            // LogViewToolStrip4
            // 
            this.LogViewToolStrip4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.LogViewToolStrip4, "LogViewToolStrip4");
            this.LogViewToolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LogViewToolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFileToolStripButton4,
            this.toolStripSeparator35,
            this.LogViewPageMaxNumberToolStripComboBox4,
            this.toolStripSeparator36,
            this.LogViewFirstPageToolStripButton4,
            this.LogViewPrevPageToolStripButton4,
            this.LogViewNextPageToolStripButton4,
            this.LogViewLastPageToolStripButton4,
            this.LogViewPageToolStripLabel4,
            this.toolStripSeparator37,
            this.LogViewPageToolStripTextBox4,
            this.toolStripLabel22,
            this.LogTotalPageToolStripLabel4});
            this.LogViewToolStrip4.Name = "LogViewToolStrip4";
            this.LogViewToolStrip4.TabStop = true;
            // 
            // LogOpenFileToolStripButton4
            // 
            this.LogOpenFileToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFileToolStripButton4, "LogOpenFileToolStripButton4");
            this.LogOpenFileToolStripButton4.Name = "LogOpenFileToolStripButton4";
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            resources.ApplyResources(this.toolStripSeparator35, "toolStripSeparator35");
            // 
            // LogViewPageMaxNumberToolStripComboBox4
            // 
            resources.ApplyResources(this.LogViewPageMaxNumberToolStripComboBox4, "LogViewPageMaxNumberToolStripComboBox4");
            this.LogViewPageMaxNumberToolStripComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumberToolStripComboBox4.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumberToolStripComboBox4.Items"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox4.Items1"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox4.Items2"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox4.Items3"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox4.Items4")});
            this.LogViewPageMaxNumberToolStripComboBox4.Name = "LogViewPageMaxNumberToolStripComboBox4";
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // LogViewFirstPageToolStripButton4
            // 
            resources.ApplyResources(this.LogViewFirstPageToolStripButton4, "LogViewFirstPageToolStripButton4");
            this.LogViewFirstPageToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPageToolStripButton4.Name = "LogViewFirstPageToolStripButton4";
            // 
            // LogViewPrevPageToolStripButton4
            // 
            resources.ApplyResources(this.LogViewPrevPageToolStripButton4, "LogViewPrevPageToolStripButton4");
            this.LogViewPrevPageToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPageToolStripButton4.Name = "LogViewPrevPageToolStripButton4";
            // 
            // LogViewNextPageToolStripButton4
            // 
            resources.ApplyResources(this.LogViewNextPageToolStripButton4, "LogViewNextPageToolStripButton4");
            this.LogViewNextPageToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        }
    }
}
