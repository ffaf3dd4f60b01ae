using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.LogViewNextPageToolStripButton4.Name = "LogViewNextPageToolStripButton4";
            resources.ApplyResources(this.LogViewLastPageToolStripButton4, "LogViewLastPageToolStripButton4");
            this.LogViewLastPageToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPageToolStripButton4.Name = "LogViewLastPageToolStripButton4";
            this.LogViewPageToolStripLabel4.Name = "LogViewPageToolStripLabel4";
            resources.ApplyResources(this.LogViewPageToolStripLabel4, "LogViewPageToolStripLabel4");
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            this.LogViewPageToolStripTextBox4.Name = "LogViewPageToolStripTextBox4";
            resources.ApplyResources(this.LogViewPageToolStripTextBox4, "LogViewPageToolStripTextBox4");
            this.toolStripLabel22.Name = "toolStripLabel22";
            resources.ApplyResources(this.toolStripLabel22, "toolStripLabel22");
            this.LogTotalPageToolStripLabel4.Name = "LogTotalPageToolStripLabel4";
            resources.ApplyResources(this.LogTotalPageToolStripLabel4, "LogTotalPageToolStripLabel4");
            // 
            // GraphView4ToolPanel
            // 
            resources.ApplyResources(this.GraphView4ToolPanel, "GraphView4ToolPanel");
            this.GraphView4ToolPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphView4ToolPanel.Controls.Add(this.SecCursorChannel4ComboBox);
            this.GraphView4ToolPanel.Controls.Add(this.PriCursorChannel4ComboBox);
            this.GraphView4ToolPanel.Controls.Add(this.GraphView4ToolStrip);
            this.GraphView4ToolPanel.Controls.Add(this.SecCursorValue4TextBox);
            this.GraphView4ToolPanel.Controls.Add(this.PriCursorValue4Label);
            this.GraphView4ToolPanel.Controls.Add(this.PriCursorValue4TextBox);
            this.GraphView4ToolPanel.Controls.Add(this.SecCursorValue4Label);
            this.GraphView4ToolPanel.Name = "GraphView4ToolPanel";
            // 
            // SecCursorChannel4ComboBox
            // 
            this.SecCursorChannel4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecCursorChannel4ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.SecCursorChannel4ComboBox, "SecCursorChannel4ComboBox");
            this.SecCursorChannel4ComboBox.Name = "SecCursorChannel4ComboBox";
            // 
            // PriCursorChannel4ComboBox
            // 
            this.PriCursorChannel4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriCursorChannel4ComboBox.FormattingEnabled = true;
            this.PriCursorChannel4ComboBox.Items.AddRange(new object[] {
            resources.GetString("PriCursorChannel4ComboBox.Items"),
            resources.GetString("PriCursorChannel4ComboBox.Items1")});
            resources.ApplyResources(this.PriCursorChannel4ComboBox, "PriCursorChannel4ComboBox");
            this.PriCursorChannel4ComboBox.Name = "PriCursorChannel4ComboBox";
            // 
            // GraphView4ToolStrip
            // 
            resources.ApplyResources(this.GraphView4ToolStrip, "GraphView4ToolStrip");
            this.GraphView4ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphView4ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GraphView4ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.GraphView4ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PriXCursor4ToolStripButton,
            this.SecXCursor4ToolStripButton,
            this.toolStripSeparator38,
            this.PanX4ToolStripButton,
            this.ZoomX4ToolStripButton,
            this.ZoomOut4ToolStripButton,
            this.toolStripSeparator39});
            this.GraphView4ToolStrip.Name = "GraphView4ToolStrip";
            // 
            // PriXCursor4ToolStripButton
            // 
            resources.ApplyResources(this.PriXCursor4ToolStripButton, "PriXCursor4ToolStripButton");
            this.PriXCursor4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PriXCursor4ToolStripButton.Name = "PriXCursor4ToolStripButton";
            // 
            // SecXCursor4ToolStripButton
            // 
            resources.ApplyResources(this.SecXCursor4ToolStripButton, "SecXCursor4ToolStripButton");
            this.SecXCursor4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SecXCursor4ToolStripButton.Name = "SecXCursor4ToolStripButton";
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // PanX4ToolStripButton
            // 
            resources.ApplyResources(this.PanX4ToolStripButton, "PanX4ToolStripButton");
            this.PanX4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PanX4ToolStripButton.Name = "PanX4ToolStripButton";
            // 
            // ZoomX4ToolStripButton
            // 
            resources.ApplyResources(this.ZoomX4ToolStripButton, "ZoomX4ToolStripButton");
            this.ZoomX4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomX4ToolStripButton.Name = "ZoomX4ToolStripButton";
            // 
            // ZoomOut4ToolStripButton
            // 
            resources.ApplyResources(this.ZoomOut4ToolStripButton, "ZoomOut4ToolStripButton");
            this.ZoomOut4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOut4ToolStripButton.Name = "ZoomOut4ToolStripButton";
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // SecCursorValue4TextBox
            // 
            this.SecCursorValue4TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SecCursorValue4TextBox, "SecCursorValue4TextBox");
            this.SecCursorValue4TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.SecCursorValue4TextBox.Name = "SecCursorValue4TextBox";
            this.SecCursorValue4TextBox.ReadOnly = true;
            // 
            // PriCursorValue4Label
            // 
            resources.ApplyResources(this.PriCursorValue4Label, "PriCursorValue4Label");
            this.PriCursorValue4Label.BackColor = System.Drawing.Color.Gainsboro;
            this.PriCursorValue4Label.ForeColor = System.Drawing.Color.Blue;
            this.PriCursorValue4Label.Name = "PriCursorValue4Label";
            // 
            // PriCursorValue4TextBox
            // 
            this.PriCursorValue4TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.PriCursorValue4TextBox, "PriCursorValue4TextBox");
            this.PriCursorValue4TextBox.ForeColor = System.Drawing.Color.Lime;
            this.PriCursorValue4TextBox.Name = "PriCursorValue4TextBox";
            this.PriCursorValue4TextBox.ReadOnly = true;
            // 
            // SecCursorValue4Label
            // 
            resources.ApplyResources(this.SecCursorValue4Label, "SecCursorValue4Label");
            this.SecCursorValue4Label.BackColor = System.Drawing.Color.Gainsboro;
            this.SecCursorValue4Label.ForeColor = System.Drawing.Color.Red;
            this.SecCursorValue4Label.Name = "SecCursorValue4Label";
            // 
            // GraphYScale4GroupBox
            // 
            resources.ApplyResources(this.GraphYScale4GroupBox, "GraphYScale4GroupBox");
            this.GraphYScale4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphYScale4GroupBox.Controls.Add(this.panel21);
            this.GraphYScale4GroupBox.Controls.Add(this.GraphPriYScaleHigh4Label);
            this.GraphYScale4GroupBox.Controls.Add(this.GraphPriYScaleHighScale4TextBox);
            this.GraphYScale4GroupBox.Controls.Add(this.GraphPriYScaleLow4Label);
            this.GraphYScale4GroupBox.Controls.Add(this.GraphPriYScaleLowScale4TextBox);
            this.GraphYScale4GroupBox.Name = "GraphYScale4GroupBox";
            this.GraphYScale4GroupBox.TabStop = false;
            // 
            // panel21
            // 
            this.panel21.Controls.Add(this.GraphPriYScaleAuto4CheckBox);
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // GraphPriYScaleAuto4CheckBox
            // 
            resources.ApplyResources(this.GraphPriYScaleAuto4CheckBox, "GraphPriYScaleAuto4CheckBox");
            this.GraphPriYScaleAuto4CheckBox.Checked = true;
            this.GraphPriYScaleAuto4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriYScaleAuto4CheckBox.Name = "GraphPriYScaleAuto4CheckBox";
            this.GraphPriYScaleAuto4CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphPriYScaleHigh4Label
            // 
            resources.ApplyResources(this.GraphPriYScaleHigh4Label, "GraphPriYScaleHigh4Label");
            this.GraphPriYScaleHigh4Label.Name = "GraphPriYScaleHigh4Label";
            // 
            // GraphPriYScaleHighScale4TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleHighScale4TextBox, "GraphPriYScaleHighScale4TextBox");
            this.GraphPriYScaleHighScale4TextBox.Name = "GraphPriYScaleHighScale4TextBox";
            // 
            // GraphPriYScaleLow4Label
            // 
            resources.ApplyResources(this.GraphPriYScaleLow4Label, "GraphPriYScaleLow4Label");
            this.GraphPriYScaleLow4Label.Name = "GraphPriYScaleLow4Label";
            // 
            // GraphPriYScaleLowScale4TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleLowScale4TextBox, "GraphPriYScaleLowScale4TextBox");
            this.GraphPriYScaleLowScale4TextBox.Name = "GraphPriYScaleLowScale4TextBox";
            // 
            // GraphXScale4GroupBox
            // 
            resources.ApplyResources(this.GraphXScale4GroupBox, "GraphXScale4GroupBox");
            this.GraphXScale4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphXScale4GroupBox.Controls.Add(this.panel22);
            this.GraphXScale4GroupBox.Controls.Add(this.GraphXScaleHigh4Label);
            this.GraphXScale4GroupBox.Controls.Add(this.GraphXScaleLow4Label);
            this.GraphXScale4GroupBox.Controls.Add(this.GraphXScaleHighScale4TextBox);
            this.GraphXScale4GroupBox.Controls.Add(this.GraphXScaleLowScale4TextBox);
            this.GraphXScale4GroupBox.Name = "GraphXScale4GroupBox";
            this.GraphXScale4GroupBox.TabStop = false;
            // 
            // panel22
            // 
            this.panel22.Controls.Add(this.GraphPriXScaleAuto4CheckBox);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // GraphPriXScaleAuto4CheckBox
            // 
            resources.ApplyResources(this.GraphPriXScaleAuto4CheckBox, "GraphPriXScaleAuto4CheckBox");
            this.GraphPriXScaleAuto4CheckBox.Checked = true;
            this.GraphPriXScaleAuto4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriXScaleAuto4CheckBox.Name = "GraphPriXScaleAuto4CheckBox";
            this.GraphPriXScaleAuto4CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphXScaleHigh4Label
            // 
            resources.ApplyResources(this.GraphXScaleHigh4Label, "GraphXScaleHigh4Label");
            this.GraphXScaleHigh4Label.Name = "GraphXScaleHigh4Label";
            // 
            // GraphXScaleLow4Label
            // 
            resources.ApplyResources(this.GraphXScaleLow4Label, "GraphXScaleLow4Label");
            this.GraphXScaleLow4Label.Name = "GraphXScaleLow4Label";
            // 
            // GraphXScaleHighScale4TextBox
            // 
            resources.ApplyResources(this.GraphXScaleHighScale4TextBox, "GraphXScaleHighScale4TextBox");
            this.GraphXScaleHighScale4TextBox.Name = "GraphXScaleHighScale4TextBox";
            // 
            // GraphXScaleLowScale4TextBox
            // 
            resources.ApplyResources(this.GraphXScaleLowScale4TextBox, "GraphXScaleLowScale4TextBox");
            this.GraphXScaleLowScale4TextBox.Name = "GraphXScaleLowScale4TextBox";
            // 
            // TrendChartOption4GroupBox
            // 
            resources.ApplyResources(this.TrendChartOption4GroupBox, "TrendChartOption4GroupBox");
            this.TrendChartOption4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartOption4GroupBox.Controls.Add(this.Channels4Button);
            this.TrendChartOption4GroupBox.Name = "TrendChartOption4GroupBox";
            this.TrendChartOption4GroupBox.TabStop = false;
            // 
            // Channels4Button
            // 
            resources.ApplyResources(this.Channels4Button, "Channels4Button");
            this.Channels4Button.Name = "Channels4Button";
            this.Channels4Button.UseVisualStyleBackColor = true;
            this.Channels4Button.Click += new System.EventHandler(this.Channels4Button_Click);
            // 
            // waveformGraph4
            // 
            resources.ApplyResources(this.waveformGraph4, "waveformGraph4");
            this.waveformGraph4.BindingMethod = NationalInstruments.UI.BindableWaveformGraphMethod.AutoIncrementXWithNDouble;
            this.waveformGraph4.CanShowFocus = true;
            this.waveformGraph4.Caption = "TrendChart4";
            this.waveformGraph4.Cursors.AddRange(new XYCursor[] {
            this.X4Cursor1,
            this.X4Cursor2});
            this.waveformGraph4.HoverInterval = System.TimeSpan.Parse("00:00:00.0010000");
            this.waveformGraph4.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint;
            this.waveformGraph4.Name = "waveformGraph4";
            this.waveformGraph4.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot4});
            this.waveformGraph4.UseColorGenerator = true;
            this.waveformGraph4.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis6});
            this.waveformGraph4.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis7});
            // 
            // X4Cursor1
            // 
            this.X4Cursor1.Color = System.Drawing.Color.Lime;
            this.X4Cursor1.Plot = this.waveformPlot4;
            this.X4Cursor1.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // waveformPlot4
            // 
            this.waveformPlot4.ToolTipsEnabled = true;
            this.waveformPlot4.XAxis = this.xAxis6;
            this.waveformPlot4.YAxis = this.yAxis7;
            // 
            // xAxis6
            // 
            this.xAxis6.EditRangeElapsedTimeFormat = "mm\\:ss";
            // 
            // X4Cursor2
            // 
            this.X4Cursor2.Color = System.Drawing.Color.Red;
            this.X4Cursor2.Plot = this.waveformPlot4;
            this.X4Cursor2.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // Histogram4TabPage
            // 
            this.Histogram4TabPage.Controls.Add(this.OpenFile1GroupBox4);
            this.Histogram4TabPage.Controls.Add(this.panel23);
            this.Histogram4TabPage.Controls.Add(this.HistogramBins4GroupBox);
            this.Histogram4TabPage.Controls.Add(this.Histogram4GroupBox);
            this.Histogram4TabPage.Controls.Add(this.scatterGraph4);
            resources.ApplyResources(this.Histogram4TabPage, "Histogram4TabPage");
            this.Histogram4TabPage.Name = "Histogram4TabPage";
            this.Histogram4TabPage.UseVisualStyleBackColor = true;
            // 
            // OpenFile1GroupBox4
            // 
            resources.ApplyResources(this.OpenFile1GroupBox4, "OpenFile1GroupBox4");
            this.OpenFile1GroupBox4.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFile1GroupBox4.Controls.Add(this.LogTotal1Label4);
            this.OpenFile1GroupBox4.Controls.Add(this.LogTotalCHValue1Label4);
            this.OpenFile1GroupBox4.Controls.Add(this.LogTotalCount1Label4);
            this.OpenFile1GroupBox4.Controls.Add(this.LogTotalCH1Label4);
            this.OpenFile1GroupBox4.Controls.Add(this.label95);
            this.OpenFile1GroupBox4.Controls.Add(this.LogOpenCurrentFile1Button4);
            this.OpenFile1GroupBox4.Controls.Add(this.LogOpenFile1Button4);
            this.OpenFile1GroupBox4.Controls.Add(this.OpenFileName1Label4);
            this.OpenFile1GroupBox4.Controls.Add(this.FileName1label4);
            this.OpenFile1GroupBox4.Controls.Add(this.toolStrip12);
            this.OpenFile1GroupBox4.Name = "OpenFile1GroupBox4";
            this.OpenFile1GroupBox4.TabStop = false;
            // 
            // LogTotal1Label4
            // 
            resources.ApplyResources(this.LogTotal1Label4, "LogTotal1Label4");
            this.LogTotal1Label4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotal1Label4.Name = "LogTotal1Label4";
            // 
            // LogTotalCHValue1Label4
            // 
            resources.ApplyResources(this.LogTotalCHValue1Label4, "LogTotalCHValue1Label4");
            this.LogTotalCHValue1Label4.Name = "LogTotalCHValue1Label4";
            // 
            // LogTotalCount1Label4
            // 
            resources.ApplyResources(this.LogTotalCount1Label4, "LogTotalCount1Label4");
            this.LogTotalCount1Label4.Name = "LogTotalCount1Label4";
            // 
            // LogTotalCH1Label4
            // 
            resources.ApplyResources(this.LogTotalCH1Label4, "LogTotalCH1Label4");
            this.LogTotalCH1Label4.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCH1Label4.Name = "LogTotalCH1Label4";
            // 
            // label95
            // 
            resources.ApplyResources(this.label95, "label95");
            this.label95.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label95.Name = "label95";
            // 
            // LogOpenCurrentFile1Button4
            // 
            resources.ApplyResources(this.LogOpenCurrentFile1Button4, "LogOpenCurrentFile1Button4");
            this.LogOpenCurrentFile1Button4.Name = "LogOpenCurrentFile1Button4";
            this.LogOpenCurrentFile1Button4.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFile1Button4.Click += new System.EventHandler(this.LogOpenCurrentFile1Button4_Click);
            // 
            // LogOpenFile1Button4
            // 
            resources.ApplyResources(this.LogOpenFile1Button4, "LogOpenFile1Button4");
            this.LogOpenFile1Button4.Name = "LogOpenFile1Button4";
            this.LogOpenFile1Button4.UseVisualStyleBackColor = true;
            this.LogOpenFile1Button4.Click += new System.EventHandler(this.LogOpenFile1Button4_Click);
            // 
            // OpenFileName1Label4
            // 
            resources.ApplyResources(this.OpenFileName1Label4, "OpenFileName1Label4");
            this.OpenFileName1Label4.Name = "OpenFileName1Label4";
            // 
            // FileName1label4
            // 
            resources.ApplyResources(this.FileName1label4, "FileName1label4");
            this.FileName1label4.Name = "FileName1label4";
            // 
            // toolStrip12
            // 
            this.toolStrip12.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.toolStrip12, "toolStrip12");
            this.toolStrip12.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip12.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFile1ToolStripButton4,
            this.toolStripSeparator40,
            this.LogViewPageMaxNumber1ToolStripComboBox4,
            this.toolStripSeparator41,
            this.LogViewFirstPage1ToolStripButton4,
            this.LogViewPrevPage1ToolStripButton4,
            this.LogViewNextPage1ToolStripButton4,
            this.LogViewLastPage1ToolStripButton4,
            this.toolStripSeparator42,
            this.LogViewPage1ToolStripLabel4,
            this.LogViewPage1ToolStripTextBox4,
            this.toolStripLabel25,
            this.LogTotalPage1ToolStripLabel4});
            this.toolStrip12.Name = "toolStrip12";
            this.toolStrip12.TabStop = true;
            // 
            // LogOpenFile1ToolStripButton4
            // 
            this.LogOpenFile1ToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFile1ToolStripButton4, "LogOpenFile1ToolStripButton4");
            this.LogOpenFile1ToolStripButton4.Name = "LogOpenFile1ToolStripButton4";
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // LogViewPageMaxNumber1ToolStripComboBox4
            // 
            resources.ApplyResources(this.LogViewPageMaxNumber1ToolStripComboBox4, "LogViewPageMaxNumber1ToolStripComboBox4");
            this.LogViewPageMaxNumber1ToolStripComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumber1ToolStripComboBox4.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox4.Items"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox4.Items1"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox4.Items2"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox4.Items3"),
            resources.GetString("LogViewPageMaxNumber1ToolStripComboBox4.Items4")});
            this.LogViewPageMaxNumber1ToolStripComboBox4.Name = "LogViewPageMaxNumber1ToolStripComboBox4";
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            resources.ApplyResources(this.toolStripSeparator41, "toolStripSeparator41");
            // 
            // LogViewFirstPage1ToolStripButton4
            // 
            resources.ApplyResources(this.LogViewFirstPage1ToolStripButton4, "LogViewFirstPage1ToolStripButton4");
            this.LogViewFirstPage1ToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPage1ToolStripButton4.Name = "LogViewFirstPage1ToolStripButton4";
            // 
            // LogViewPrevPage1ToolStripButton4
            // 
            resources.ApplyResources(this.LogViewPrevPage1ToolStripButton4, "LogViewPrevPage1ToolStripButton4");
            this.LogViewPrevPage1ToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPage1ToolStripButton4.Name = "LogViewPrevPage1ToolStripButton4";
            // 
            // LogViewNextPage1ToolStripButton4
            // 
            resources.ApplyResources(this.LogViewNextPage1ToolStripButton4, "LogViewNextPage1ToolStripButton4");
            this.LogViewNextPage1ToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPage1ToolStripButton4.Name = "LogViewNextPage1ToolStripButton4";
            // 
            // LogViewLastPage1ToolStripButton4
            // 
            resources.ApplyResources(this.LogViewLastPage1ToolStripButton4, "LogViewLastPage1ToolStripButton4");
            this.LogViewLastPage1ToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPage1ToolStripButton4.Name = "LogViewLastPage1ToolStripButton4";
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // LogViewPage1ToolStripLabel4
            // 
            this.LogViewPage1ToolStripLabel4.Name = "LogViewPage1ToolStripLabel4";
            resources.ApplyResources(this.LogViewPage1ToolStripLabel4, "LogViewPage1ToolStripLabel4");
            // 
            // LogViewPage1ToolStripTextBox4
            // 
            this.LogViewPage1ToolStripTextBox4.Name = "LogViewPage1ToolStripTextBox4";
            resources.ApplyResources(this.LogViewPage1ToolStripTextBox4, "LogViewPage1ToolStripTextBox4");
            // 
            // toolStripLabel25
            // 
            this.toolStripLabel25.Name = "toolStripLabel25";
            resources.ApplyResources(this.toolStripLabel25, "toolStripLabel25");
            // 
            // LogTotalPage1ToolStripLabel4
            // 
            this.LogTotalPage1ToolStripLabel4.Name = "LogTotalPage1ToolStripLabel4";
            resources.ApplyResources(this.LogTotalPage1ToolStripLabel4, "LogTotalPage1ToolStripLabel4");
            // 
            // panel23
            // 
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.BackColor = System.Drawing.Color.Gainsboro;
            this.panel23.Controls.Add(this.HisTotalCount4TextBox);
            this.panel23.Controls.Add(this.HisTotalCount4Label);
            this.panel23.Controls.Add(this.HisPriCursorClass4TextBox);
            this.panel23.Controls.Add(this.HisPriCursorClass4Label);
            this.panel23.Controls.Add(this.HisPriCursorValue4Label);
            this.panel23.Controls.Add(this.HisPriCursorValue4TextBox);
            this.panel23.Controls.Add(this.HistogramView4ToolStrip);
            this.panel23.Name = "panel23";
            // 
            // HisTotalCount4TextBox
            // 
            resources.ApplyResources(this.HisTotalCount4TextBox, "HisTotalCount4TextBox");
            this.HisTotalCount4TextBox.Name = "HisTotalCount4TextBox";
            this.HisTotalCount4TextBox.ReadOnly = true;
            // 
            // HisTotalCount4Label
            // 
            resources.ApplyResources(this.HisTotalCount4Label, "HisTotalCount4Label");
            this.HisTotalCount4Label.Name = "HisTotalCount4Label";
            // 
            // HisPriCursorClass4TextBox
            // 
            resources.ApplyResources(this.HisPriCursorClass4TextBox, "HisPriCursorClass4TextBox");
            this.HisPriCursorClass4TextBox.Name = "HisPriCursorClass4TextBox";
            this.HisPriCursorClass4TextBox.ReadOnly = true;
            // 
            // HisPriCursorClass4Label
            // 
            resources.ApplyResources(this.HisPriCursorClass4Label, "HisPriCursorClass4Label");
            this.HisPriCursorClass4Label.Name = "HisPriCursorClass4Label";
            // 
            // HisPriCursorValue4Label
            // 
            resources.ApplyResources(this.HisPriCursorValue4Label, "HisPriCursorValue4Label");
            this.HisPriCursorValue4Label.Name = "HisPriCursorValue4Label";
            // 
            // HisPriCursorValue4TextBox
            // 
            resources.ApplyResources(this.HisPriCursorValue4TextBox, "HisPriCursorValue4TextBox");
            this.HisPriCursorValue4TextBox.Name = "HisPriCursorValue4TextBox";
            this.HisPriCursorValue4TextBox.ReadOnly = true;
            // 
            // HistogramView4ToolStrip
            // 
            resources.ApplyResources(this.HistogramView4ToolStrip, "HistogramView4ToolStrip");
            this.HistogramView4ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.HistogramView4ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.HistogramView4ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.HistogramView4ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HisPriXCursor4ToolStripButton,
            this.toolStripSeparator43,
            this.HisPanX4ToolStripButton,
            this.HisZoomX4ToolStripButton,
            this.toolStripSeparator44,
            this.HisZoomOut4ToolStripButton});
            this.HistogramView4ToolStrip.Name = "HistogramView4ToolStrip";
            // 
            // HisPriXCursor4ToolStripButton
            // 
            resources.ApplyResources(this.HisPriXCursor4ToolStripButton, "HisPriXCursor4ToolStripButton");
            this.HisPriXCursor4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPriXCursor4ToolStripButton.Name = "HisPriXCursor4ToolStripButton";
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // HisPanX4ToolStripButton
            // 
            resources.ApplyResources(this.HisPanX4ToolStripButton, "HisPanX4ToolStripButton");
            this.HisPanX4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisPanX4ToolStripButton.Name = "HisPanX4ToolStripButton";
            // 
            // HisZoomX4ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomX4ToolStripButton, "HisZoomX4ToolStripButton");
            this.HisZoomX4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomX4ToolStripButton.Name = "HisZoomX4ToolStripButton";
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // HisZoomOut4ToolStripButton
            // 
            resources.ApplyResources(this.HisZoomOut4ToolStripButton, "HisZoomOut4ToolStripButton");
            this.HisZoomOut4ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HisZoomOut4ToolStripButton.Name = "HisZoomOut4ToolStripButton";
            // 
            // HistogramBins4GroupBox
            // 
            resources.ApplyResources(this.HistogramBins4GroupBox, "HistogramBins4GroupBox");
            this.HistogramBins4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.HistogramBins4GroupBox.Controls.Add(this.HistogramBins4Label);
            this.HistogramBins4GroupBox.Controls.Add(this.HistogramBins4NumericUpDown);
            this.HistogramBins4GroupBox.Name = "HistogramBins4GroupBox";
            this.HistogramBins4GroupBox.TabStop = false;
            // 
            // HistogramBins4Label
            // 
            resources.ApplyResources(this.HistogramBins4Label, "HistogramBins4Label");
            this.HistogramBins4Label.Name = "HistogramBins4Label";
            // 
            // HistogramBins4NumericUpDown
            // 
            resources.ApplyResources(this.HistogramBins4NumericUpDown, "HistogramBins4NumericUpDown");
            this.HistogramBins4NumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.HistogramBins4NumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.HistogramBins4NumericUpDown.Name = "HistogramBins4NumericUpDown";
            this.HistogramBins4NumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // Histogram4GroupBox
            // 
            resources.ApplyResources(this.Histogram4GroupBox, "Histogram4GroupBox");
            this.Histogram4GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.Histogram4GroupBox.Controls.Add(this.HistogramEnable4CheckBox);
            this.Histogram4GroupBox.Controls.Add(this.HistogramChannel4Label);
            this.Histogram4GroupBox.Controls.Add(this.HistogramChannel4ComboBox);
            this.Histogram4GroupBox.Name = "Histogram4GroupBox";
            this.Histogram4GroupBox.TabStop = false;
            // 
            // HistogramEnable4CheckBox
            // 
            resources.ApplyResources(this.HistogramEnable4CheckBox, "HistogramEnable4CheckBox");
            this.HistogramEnable4CheckBox.Name = "HistogramEnable4CheckBox";
            this.HistogramEnable4CheckBox.UseVisualStyleBackColor = true;
            // 
            // HistogramChannel4Label
            // 
            resources.ApplyResources(this.HistogramChannel4Label, "HistogramChannel4Label");
            this.HistogramChannel4Label.Name = "HistogramChannel4Label";
            // 
            // HistogramChannel4ComboBox
            // 
            this.HistogramChannel4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HistogramChannel4ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.HistogramChannel4ComboBox, "HistogramChannel4ComboBox");
            this.HistogramChannel4ComboBox.Name = "HistogramChannel4ComboBox";
            // 
            // scatterGraph4
            // 
            resources.ApplyResources(this.scatterGraph4, "scatterGraph4");
            this.scatterGraph4.Caption = "CH 101";
            this.scatterGraph4.Cursors.AddRange(new XYCursor[] {
            this.HisX4Cursor1});
            this.scatterGraph4.InteractionMode = NationalInstruments.UI.GraphInteractionModes.DragCursor;
            this.scatterGraph4.Name = "scatterGraph4";
            this.scatterGraph4.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.HistogramScatterPlot4});
            this.scatterGraph4.UseColorGenerator = true;
            this.scatterGraph4.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.HistogramXAxis4});
            this.scatterGraph4.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis8});
            // 
            // HisX4Cursor1
            // 
            this.HisX4Cursor1.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.None;
            this.HisX4Cursor1.LabelDisplay = NationalInstruments.UI.XYCursorLabelDisplay.HorizontalValue;
            this.HisX4Cursor1.Plot = this.HistogramScatterPlot4;
            this.HisX4Cursor1.PointStyle = NationalInstruments.UI.PointStyle.Cross;
            this.HisX4Cursor1.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
            this.HisX4Cursor1.Visible = false;
            // 
            // HistogramScatterPlot4
            // 
            this.HistogramScatterPlot4.FillMode = NationalInstruments.UI.PlotFillMode.ToBaseLine;
            this.HistogramScatterPlot4.FillToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot4.LineColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot4.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
            this.HistogramScatterPlot4.LineStep = NationalInstruments.UI.LineStep.Center;
            this.HistogramScatterPlot4.LineToBaseColor = System.Drawing.Color.Lime;
            this.HistogramScatterPlot4.XAxis = this.HistogramXAxis4;
            this.HistogramScatterPlot4.YAxis = this.yAxis8;
            // 
            // timer5
            // 
            this.timer5.Enabled = true;
            this.timer5.Interval = 50;
            // 
            // timer6
            // 
            this.timer6.Enabled = true;
            this.timer6.Interval = 50;
            // 
            // timer7
            // 
            this.timer7.Enabled = true;
            this.timer7.Interval = 50;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.InstrumentTabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ScanFunctionStrip);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ScanFunctionStrip.ResumeLayout(false);
            this.ScanFunctionStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ScanDataGraph1TabPage.ResumeLayout(false);
            this.Graph1TabControl.ResumeLayout(false);
            this.TrendChart1TabPage.ResumeLayout(false);
            this.TrendChartCapture1GroupBox.ResumeLayout(false);
            this.OpenFileGroupBox1.ResumeLayout(false);
            this.OpenFileGroupBox1.PerformLayout();
            this.LogViewToolStrip1.ResumeLayout(false);
            this.LogViewToolStrip1.PerformLayout();
            this.GraphView1ToolPanel.ResumeLayout(false);
            this.GraphView1ToolPanel.PerformLayout();
            this.GraphView1ToolStrip.ResumeLayout(false);
            this.GraphView1ToolStrip.PerformLayout();
            this.GraphYScale1GroupBox.ResumeLayout(false);
            this.GraphYScale1GroupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.GraphXScale1GroupBox.ResumeLayout(false);
            this.GraphXScale1GroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.TrendChartOption1GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X1Cursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X1Cursor2)).EndInit();
            this.Histogram1TabPage.ResumeLayout(false);
            this.OpenFile1GroupBox1.ResumeLayout(false);
            this.OpenFile1GroupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.HistogramView1ToolStrip.ResumeLayout(false);
            this.HistogramView1ToolStrip.PerformLayout();
            this.HistogramBins1GroupBox.ResumeLayout(false);
            this.HistogramBins1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistogramBins1NumericUpDown)).EndInit();
            this.Histogram1GroupBox.ResumeLayout(false);
            this.Histogram1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HisX1Cursor1)).EndInit();
            this.ScanData1TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScanData1dataGridView)).EndInit();
            this.ScanInterval1TabPage.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.AutoGain1GroupBox.ResumeLayout(false);
            this.AutoGain1GroupBox.PerformLayout();
            this.DataDisplayMode1GroupBox.ResumeLayout(false);
            this.DataDisplayMode1GroupBox.PerformLayout();
            this.GraphDisplayMode1GroupBox.ResumeLayout(false);
            this.GraphDisplayMode1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphRecentBufferSize1NumericUpDown)).EndInit();
            this.LogFileName1GroupBox.ResumeLayout(false);
            this.LogFileName1GroupBox.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ScanEnd1GroupBox.ResumeLayout(false);
            this.ScanEnd1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationSec1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationMin1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndInterver1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationHour1NumericUpDown)).EndInit();
            this.ScanStart1GroupBox.ResumeLayout(false);
            this.ScanStart1GroupBox.PerformLayout();
            this.Interval1GroupBox.ResumeLayout(false);
            this.Interval1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalms1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalSec1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalMin1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalHour1NumericUpDown)).EndInit();
            this.ScanChannelSetup1TabPage.ResumeLayout(false);
            this.SlotConfigure1.ResumeLayout(false);
            this.Slot1Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot1dataGridView1)).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.Slot2Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot2dataGridView1)).EndInit();
            this.Slot3Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot3dataGridView1)).EndInit();
            this.Slot4Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot4dataGridView1)).EndInit();
            this.ConfigureChannels1.ResumeLayout(false);
            this.InstrumentTabControl.ResumeLayout(false);
            this.Instrument1TabPage.ResumeLayout(false);
            this.Instrument2TabPage.ResumeLayout(false);
            this.ConfigureChannels2.ResumeLayout(false);
            this.ScanChannelSetup2TabPage.ResumeLayout(false);
            this.SlotConfigure2.ResumeLayout(false);
            this.Slot1Page2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot1dataGridView2)).EndInit();
            this.Slot2Page2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot2dataGridView2)).EndInit();
            this.Slot3Page2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot3dataGridView2)).EndInit();
            this.Slot4Page2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot4dataGridView2)).EndInit();
            this.ScanInterval2TabPage.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.AutoGain2GroupBox.ResumeLayout(false);
            this.AutoGain2GroupBox.PerformLayout();
            this.DataDisplayMode2GroupBox.ResumeLayout(false);
            this.DataDisplayMode2GroupBox.PerformLayout();
            this.GraphDisplayMode2GroupBox.ResumeLayout(false);
            this.GraphDisplayMode2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphRecentBufferSize2NumericUpDown)).EndInit();
            this.LogFileName2GroupBox.ResumeLayout(false);
            this.LogFileName2GroupBox.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ScanEnd2GroupBox.ResumeLayout(false);
            this.ScanEnd2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationSec2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationMin2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndInterver2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationHour2NumericUpDown)).EndInit();
            this.ScanStart2GroupBox.ResumeLayout(false);
            this.ScanStart2GroupBox.PerformLayout();
            this.Interval2GroupBox.ResumeLayout(false);
            this.Interval2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalms2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalSec2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalMin2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalHour2NumericUpDown)).EndInit();
            this.ScanData2TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScanData2dataGridView)).EndInit();
            this.ScanDataGraph2TabPage.ResumeLayout(false);
            this.Graph2TabControl.ResumeLayout(false);
            this.TrendChart2TabPage.ResumeLayout(false);
            this.TrendChartCapture2GroupBox.ResumeLayout(false);
            this.OpenFileGroupBox2.ResumeLayout(false);
            this.OpenFileGroupBox2.PerformLayout();
            this.LogViewToolStrip2.ResumeLayout(false);
            this.LogViewToolStrip2.PerformLayout();
            this.GraphView2ToolPanel.ResumeLayout(false);
            this.GraphView2ToolPanel.PerformLayout();
            this.GraphView2ToolStrip.ResumeLayout(false);
            this.GraphView2ToolStrip.PerformLayout();
            this.GraphYScale2GroupBox.ResumeLayout(false);
            this.GraphYScale2GroupBox.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.GraphXScale2GroupBox.ResumeLayout(false);
            this.GraphXScale2GroupBox.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.TrendChartOption2GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X2Cursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X2Cursor2)).EndInit();
            this.Histogram2TabPage.ResumeLayout(false);
            this.OpenFile1GroupBox2.ResumeLayout(false);
            this.OpenFile1GroupBox2.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.HistogramView2ToolStrip.ResumeLayout(false);
            this.HistogramView2ToolStrip.PerformLayout();
            this.HistogramBins2GroupBox.ResumeLayout(false);
            this.HistogramBins2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistogramBins2NumericUpDown)).EndInit();
            this.Histogram2GroupBox.ResumeLayout(false);
            this.Histogram2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HisX2Cursor1)).EndInit();
            this.Instrument3TabPage.ResumeLayout(false);
            this.ConfigureChannels3.ResumeLayout(false);
            this.ScanChannelSetup3TabPage.ResumeLayout(false);
            this.SlotConfigure3.ResumeLayout(false);
            this.Slot1Page3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot1dataGridView3)).EndInit();
            this.Slot2Page3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot2dataGridView3)).EndInit();
            this.Slot3Page3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot3dataGridView3)).EndInit();
            this.Slot4Page3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot4dataGridView3)).EndInit();
            this.ScanInterval3TabPage.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.AutoGain3GroupBox.ResumeLayout(false);
            this.AutoGain3GroupBox.PerformLayout();
            this.DataDisplayMode3GroupBox.ResumeLayout(false);
            this.DataDisplayMode3GroupBox.PerformLayout();
            this.GraphDisplayMode3GroupBox.ResumeLayout(false);
            this.GraphDisplayMode3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphRecentBufferSize3NumericUpDown)).EndInit();
            this.LogFileName3GroupBox.ResumeLayout(false);
            this.LogFileName3GroupBox.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.ScanEnd3GroupBox.ResumeLayout(false);
            this.ScanEnd3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationSec3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationMin3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndInterver3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationHour3NumericUpDown)).EndInit();
            this.ScanStart3GroupBox.ResumeLayout(false);
            this.ScanStart3GroupBox.PerformLayout();
            this.Interval3GroupBox.ResumeLayout(false);
            this.Interval3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalms3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalSec3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalMin3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalHour3NumericUpDown)).EndInit();
            this.ScanData3TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScanData3dataGridView)).EndInit();
            this.ScanDataGraph3TabPage.ResumeLayout(false);
            this.Graph3TabControl.ResumeLayout(false);
            this.TrendChart3TabPage.ResumeLayout(false);
            this.TrendChartCapture3GroupBox.ResumeLayout(false);
            this.OpenFileGroupBox3.ResumeLayout(false);
            this.OpenFileGroupBox3.PerformLayout();
            this.LogViewToolStrip3.ResumeLayout(false);
            this.LogViewToolStrip3.PerformLayout();
            this.GraphView3ToolPanel.ResumeLayout(false);
            this.GraphView3ToolPanel.PerformLayout();
            this.GraphView3ToolStrip.ResumeLayout(false);
            this.GraphView3ToolStrip.PerformLayout();
            this.GraphYScale3GroupBox.ResumeLayout(false);
            this.GraphYScale3GroupBox.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.GraphXScale3GroupBox.ResumeLayout(false);
            this.GraphXScale3GroupBox.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.TrendChartOption3GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X3Cursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X3Cursor2)).EndInit();
            this.Histogram3TabPage.ResumeLayout(false);
            this.OpenFile1GroupBox3.ResumeLayout(false);
            this.OpenFile1GroupBox3.PerformLayout();
            this.toolStrip8.ResumeLayout(false);
            this.toolStrip8.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.HistogramView3ToolStrip.ResumeLayout(false);
            this.HistogramView3ToolStrip.PerformLayout();
            this.HistogramBins3GroupBox.ResumeLayout(false);
            this.HistogramBins3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistogramBins3NumericUpDown)).EndInit();
            this.Histogram3GroupBox.ResumeLayout(false);
            this.Histogram3GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HisX3Cursor1)).EndInit();
            this.Instrument4TabPage.ResumeLayout(false);
            this.ConfigureChannels4.ResumeLayout(false);
            this.ScanChannelSetup4TabPage.ResumeLayout(false);
            this.SlotConfigure4.ResumeLayout(false);
            this.Slot1Page4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot1dataGridView4)).EndInit();
            this.Slot2Page4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot2dataGridView4)).EndInit();
            this.Slot3Page4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot3dataGridView4)).EndInit();
            this.Slot4Page4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Slot4dataGridView4)).EndInit();
            this.ScanInterval4TabPage.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.AutoGain4GroupBox.ResumeLayout(false);
            this.AutoGain4GroupBox.PerformLayout();
            this.DataDisplayMode4GroupBox.ResumeLayout(false);
            this.DataDisplayMode4GroupBox.PerformLayout();
            this.GraphDisplayMode4GroupBox.ResumeLayout(false);
            this.GraphDisplayMode4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphRecentBufferSize4NumericUpDown)).EndInit();
            this.LogFileName4GroupBox.ResumeLayout(false);
            this.LogFileName4GroupBox.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.ScanEnd4GroupBox.ResumeLayout(false);
            this.ScanEnd4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationSec4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationMin4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndInterver4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScanEndDurationHour4NumericUpDown)).EndInit();
            this.ScanStart4GroupBox.ResumeLayout(false);
            this.ScanStart4GroupBox.PerformLayout();
            this.Interval4GroupBox.ResumeLayout(false);
            this.Interval4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalms4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalSec4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalMin4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogIntervalHour4NumericUpDown)).EndInit();
            this.ScanData4TabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ScanData4dataGridView)).EndInit();
            this.ScanDataGraph4TabPage.ResumeLayout(false);
            this.Graph4TabControl.ResumeLayout(false);
            this.TrendChart4TabPage.ResumeLayout(false);
            this.TrendChartCapture4GroupBox.ResumeLayout(false);
            this.OpenFileGroupBox4.ResumeLayout(false);
            this.OpenFileGroupBox4.PerformLayout();
            this.LogViewToolStrip4.ResumeLayout(false);
            this.LogViewToolStrip4.PerformLayout();
            this.GraphView4ToolPanel.ResumeLayout(false);
            this.GraphView4ToolPanel.PerformLayout();
            this.GraphView4ToolStrip.ResumeLayout(false);
            this.GraphView4ToolStrip.PerformLayout();
            this.GraphYScale4GroupBox.ResumeLayout(false);
            this.GraphYScale4GroupBox.PerformLayout();
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.GraphXScale4GroupBox.ResumeLayout(false);
            this.GraphXScale4GroupBox.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.TrendChartOption4GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.waveformGraph4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X4Cursor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.X4Cursor2)).EndInit();
            this.Histogram4TabPage.ResumeLayout(false);
            this.OpenFile1GroupBox4.ResumeLayout(false);
            this.OpenFile1GroupBox4.PerformLayout();
            this.toolStrip12.ResumeLayout(false);
            this.toolStrip12.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.HistogramView4ToolStrip.ResumeLayout(false);
            this.HistogramView4ToolStrip.PerformLayout();
            this.HistogramBins4GroupBox.ResumeLayout(false);
            this.HistogramBins4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HistogramBins4NumericUpDown)).EndInit();
            this.Histogram4GroupBox.ResumeLayout(false);
            this.Histogram4GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scatterGraph4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HisX4Cursor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
