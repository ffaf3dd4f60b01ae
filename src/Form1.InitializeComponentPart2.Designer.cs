namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form1 ) );
            ScanDataGraph1TabPage.SuspendLayout();
            Graph1TabControl.SuspendLayout();
            TrendChart1TabPage.SuspendLayout();
            TrendChartCapture1GroupBox.SuspendLayout();
            OpenFileGroupBox1.SuspendLayout();
            LogViewToolStrip1.SuspendLayout();
            GraphView1ToolPanel.SuspendLayout();
            GraphView1ToolStrip.SuspendLayout();
            GraphYScale1GroupBox.SuspendLayout();
            panel1.SuspendLayout();
            GraphXScale1GroupBox.SuspendLayout();
            panel2.SuspendLayout();
            TrendChartOption1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(waveformGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X1Cursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X1Cursor2)).BeginInit();
            Histogram1TabPage.SuspendLayout();
            OpenFile1GroupBox1.SuspendLayout();
            toolStrip1.SuspendLayout();
            panel5.SuspendLayout();
            HistogramView1ToolStrip.SuspendLayout();
            HistogramBins1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HistogramBins1NumericUpDown)).BeginInit();
            Histogram1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scatterGraph1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HisX1Cursor1)).BeginInit();
            ScanData1TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanData1dataGridView)).BeginInit();
            ScanInterval1TabPage.SuspendLayout();
            panel4.SuspendLayout();
            AutoGain1GroupBox.SuspendLayout();
            DataDisplayMode1GroupBox.SuspendLayout();
            GraphDisplayMode1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GraphRecentBufferSize1NumericUpDown)).BeginInit();
            LogFileName1GroupBox.SuspendLayout();
            panel3.SuspendLayout();
            ScanEnd1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationSec1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationMin1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndInterver1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationHour1NumericUpDown)).BeginInit();
            ScanStart1GroupBox.SuspendLayout();
            Interval1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalms1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalSec1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalMin1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalHour1NumericUpDown)).BeginInit();
            ScanChannelSetup1TabPage.SuspendLayout();
            SlotConfigure1.SuspendLayout();
            Slot1Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot1dataGridView1)).BeginInit();
            ContextMenuStrip1.SuspendLayout();
            Slot2Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot2dataGridView1)).BeginInit();
            Slot3Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot3dataGridView1)).BeginInit();
            Slot4Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot4dataGridView1)).BeginInit();
            ConfigureChannels1.SuspendLayout();
            InstrumentTabControl.SuspendLayout();
            Instrument1TabPage.SuspendLayout();
            Instrument2TabPage.SuspendLayout();
            ConfigureChannels2.SuspendLayout();
            ScanChannelSetup2TabPage.SuspendLayout();
            SlotConfigure2.SuspendLayout();
            Slot1Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot1dataGridView2)).BeginInit();
            Slot2Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot2dataGridView2)).BeginInit();
            Slot3Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot3dataGridView2)).BeginInit();
            Slot4Page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot4dataGridView2)).BeginInit();
            ScanInterval2TabPage.SuspendLayout();
            panel6.SuspendLayout();
            AutoGain2GroupBox.SuspendLayout();
            DataDisplayMode2GroupBox.SuspendLayout();
            GraphDisplayMode2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GraphRecentBufferSize2NumericUpDown)).BeginInit();
            LogFileName2GroupBox.SuspendLayout();
            panel7.SuspendLayout();
            ScanEnd2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationSec2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationMin2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndInterver2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationHour2NumericUpDown)).BeginInit();
            ScanStart2GroupBox.SuspendLayout();
            Interval2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalms2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalSec2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalMin2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalHour2NumericUpDown)).BeginInit();
            ScanData2TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanData2dataGridView)).BeginInit();
            ScanDataGraph2TabPage.SuspendLayout();
            Graph2TabControl.SuspendLayout();
            TrendChart2TabPage.SuspendLayout();
            TrendChartCapture2GroupBox.SuspendLayout();
            OpenFileGroupBox2.SuspendLayout();
            LogViewToolStrip2.SuspendLayout();
            GraphView2ToolPanel.SuspendLayout();
            GraphView2ToolStrip.SuspendLayout();
            GraphYScale2GroupBox.SuspendLayout();
            panel9.SuspendLayout();
            GraphXScale2GroupBox.SuspendLayout();
            panel10.SuspendLayout();
            TrendChartOption2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(waveformGraph2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X2Cursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X2Cursor2)).BeginInit();
            Histogram2TabPage.SuspendLayout();
            OpenFile1GroupBox2.SuspendLayout();
            toolStrip4.SuspendLayout();
            panel11.SuspendLayout();
            HistogramView2ToolStrip.SuspendLayout();
            HistogramBins2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HistogramBins2NumericUpDown)).BeginInit();
            Histogram2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scatterGraph2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HisX2Cursor1)).BeginInit();
            Instrument3TabPage.SuspendLayout();
            ConfigureChannels3.SuspendLayout();
            ScanChannelSetup3TabPage.SuspendLayout();
            SlotConfigure3.SuspendLayout();
            Slot1Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot1dataGridView3)).BeginInit();
            Slot2Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot2dataGridView3)).BeginInit();
            Slot3Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot3dataGridView3)).BeginInit();
            Slot4Page3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot4dataGridView3)).BeginInit();
            ScanInterval3TabPage.SuspendLayout();
            panel12.SuspendLayout();
            AutoGain3GroupBox.SuspendLayout();
            DataDisplayMode3GroupBox.SuspendLayout();
            GraphDisplayMode3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GraphRecentBufferSize3NumericUpDown)).BeginInit();
            LogFileName3GroupBox.SuspendLayout();
            panel13.SuspendLayout();
            ScanEnd3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationSec3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationMin3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndInterver3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationHour3NumericUpDown)).BeginInit();
            ScanStart3GroupBox.SuspendLayout();
            Interval3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalms3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalSec3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalMin3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalHour3NumericUpDown)).BeginInit();
            ScanData3TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanData3dataGridView)).BeginInit();
            ScanDataGraph3TabPage.SuspendLayout();
            Graph3TabControl.SuspendLayout();
            TrendChart3TabPage.SuspendLayout();
            TrendChartCapture3GroupBox.SuspendLayout();
            OpenFileGroupBox3.SuspendLayout();
            LogViewToolStrip3.SuspendLayout();
            GraphView3ToolPanel.SuspendLayout();
            GraphView3ToolStrip.SuspendLayout();
            GraphYScale3GroupBox.SuspendLayout();
            panel15.SuspendLayout();
            GraphXScale3GroupBox.SuspendLayout();
            panel16.SuspendLayout();
            TrendChartOption3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(waveformGraph3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X3Cursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X3Cursor2)).BeginInit();
            Histogram3TabPage.SuspendLayout();
            OpenFile1GroupBox3.SuspendLayout();
            toolStrip8.SuspendLayout();
            panel17.SuspendLayout();
            HistogramView3ToolStrip.SuspendLayout();
            HistogramBins3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HistogramBins3NumericUpDown)).BeginInit();
            Histogram3GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scatterGraph3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HisX3Cursor1)).BeginInit();
            Instrument4TabPage.SuspendLayout();
            ConfigureChannels4.SuspendLayout();
            ScanChannelSetup4TabPage.SuspendLayout();
            SlotConfigure4.SuspendLayout();
            Slot1Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot1dataGridView4)).BeginInit();
            Slot2Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot2dataGridView4)).BeginInit();
            Slot3Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot3dataGridView4)).BeginInit();
            Slot4Page4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Slot4dataGridView4)).BeginInit();
            ScanInterval4TabPage.SuspendLayout();
            panel18.SuspendLayout();
            AutoGain4GroupBox.SuspendLayout();
            DataDisplayMode4GroupBox.SuspendLayout();
            GraphDisplayMode4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GraphRecentBufferSize4NumericUpDown)).BeginInit();
            LogFileName4GroupBox.SuspendLayout();
            panel19.SuspendLayout();
            ScanEnd4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationSec4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationMin4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndInterver4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ScanEndDurationHour4NumericUpDown)).BeginInit();
            ScanStart4GroupBox.SuspendLayout();
            Interval4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalms4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalSec4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalMin4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LogIntervalHour4NumericUpDown)).BeginInit();
            ScanData4TabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ScanData4dataGridView)).BeginInit();
            ScanDataGraph4TabPage.SuspendLayout();
            Graph4TabControl.SuspendLayout();
            TrendChart4TabPage.SuspendLayout();
            TrendChartCapture4GroupBox.SuspendLayout();
            OpenFileGroupBox4.SuspendLayout();
            LogViewToolStrip4.SuspendLayout();
            GraphView4ToolPanel.SuspendLayout();
            GraphView4ToolStrip.SuspendLayout();
            GraphYScale4GroupBox.SuspendLayout();
            panel21.SuspendLayout();
            GraphXScale4GroupBox.SuspendLayout();
            panel22.SuspendLayout();
            TrendChartOption4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(waveformGraph4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X4Cursor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(X4Cursor2)).BeginInit();
            Histogram4TabPage.SuspendLayout();
            OpenFile1GroupBox4.SuspendLayout();
            toolStrip12.SuspendLayout();
            panel23.SuspendLayout();
            HistogramView4ToolStrip.SuspendLayout();
            HistogramBins4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HistogramBins4NumericUpDown)).BeginInit();
            Histogram4GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(scatterGraph4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(HisX4Cursor1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.SystemToolStripMenuItem,
            this.parameterToolStripMenuItem,
            this.OperateWindowsToolStripMenuItem,
            this.abortToolStripMenuItem1,
            this.toolStripTextBox1,
            this.MonitortoolStripTextBox,
            this.Monitor1toolStripTextBox,
            this.Monitor1ChanneltoolStripComboBox,
            this.Monitor1DatatoolStripTextBox,
            this.Monitor2toolStripTextBox,
            this.Monitor2ChanneltoolStripComboBox,
            this.Monitor2DatatoolStripTextBox,
            this.Monitor3toolStripTextBox,
            this.Monitor3ChanneltoolStripComboBox,
            this.Monitor3DatatoolStripTextBox,
            this.Monitor4toolStripTextBox,
            this.Monitor4ChanneltoolStripComboBox,
            this.Monitor4DatatoolStripTextBox} );
            resources.ApplyResources( this.menuStrip1, "menuStrip1" );
            this.menuStrip1.Name = "menuStrip1";
            // 
            // SystemToolStripMenuItem
            // 
            this.SystemToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.saveToExeclToolStripMenuItem,
            this.languareToolStripMenuItem,
            this.exitToolStripMenuItem} );
            resources.ApplyResources( this.SystemToolStripMenuItem, "SystemToolStripMenuItem" );
            this.SystemToolStripMenuItem.Name = "SystemToolStripMenuItem";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            resources.ApplyResources( this.connectToolStripMenuItem, "connectToolStripMenuItem" );
            // 
            // saveToExeclToolStripMenuItem
            // 
            this.saveToExeclToolStripMenuItem.Name = "saveToExeclToolStripMenuItem";
            resources.ApplyResources( this.saveToExeclToolStripMenuItem, "saveToExeclToolStripMenuItem" );
            // 
            // languareToolStripMenuItem
            // 
            this.languareToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.chineseCHTToolStripMenuItem,
            this.chineseCHSToolStripMenuItem} );
            this.languareToolStripMenuItem.Name = "languareToolStripMenuItem";
            resources.ApplyResources( this.languareToolStripMenuItem, "languareToolStripMenuItem" );
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources( this.englishToolStripMenuItem, "englishToolStripMenuItem" );
            // 
            // chineseCHTToolStripMenuItem
            // 
            this.chineseCHTToolStripMenuItem.Name = "chineseCHTToolStripMenuItem";
            resources.ApplyResources( this.chineseCHTToolStripMenuItem, "chineseCHTToolStripMenuItem" );
            // 
            // chineseCHSToolStripMenuItem
            // 
            this.chineseCHSToolStripMenuItem.Name = "chineseCHSToolStripMenuItem";
            resources.ApplyResources( this.chineseCHSToolStripMenuItem, "chineseCHSToolStripMenuItem" );
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources( this.exitToolStripMenuItem, "exitToolStripMenuItem" );
            // 
            // parameterToolStripMenuItem
            // 
            this.parameterToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem} );
            resources.ApplyResources( this.parameterToolStripMenuItem, "parameterToolStripMenuItem" );
            this.parameterToolStripMenuItem.Name = "parameterToolStripMenuItem";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources( this.saveToolStripMenuItem, "saveToolStripMenuItem" );
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            resources.ApplyResources( this.loadToolStripMenuItem, "loadToolStripMenuItem" );
            // 
            // OperateWindowsToolStripMenuItem
            // 
            this.OperateWindowsToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.AddAlarmToolStripMenuItem,
            this.trendChartInfoWindowsToolStripMenuItem} );
            resources.ApplyResources( this.OperateWindowsToolStripMenuItem, "OperateWindowsToolStripMenuItem" );
            this.OperateWindowsToolStripMenuItem.Name = "OperateWindowsToolStripMenuItem";
            // 
            // AddAlarmToolStripMenuItem
            // 
            this.AddAlarmToolStripMenuItem.Name = "AddAlarmToolStripMenuItem";
            resources.ApplyResources( this.AddAlarmToolStripMenuItem, "AddAlarmToolStripMenuItem" );
            // 
            // trendChartInfoWindowsToolStripMenuItem
            // 
            this.trendChartInfoWindowsToolStripMenuItem.Name = "trendChartInfoWindowsToolStripMenuItem";
            resources.ApplyResources( this.trendChartInfoWindowsToolStripMenuItem, "trendChartInfoWindowsToolStripMenuItem" );
            // 
            // abortToolStripMenuItem1
            // 
            resources.ApplyResources( this.abortToolStripMenuItem1, "abortToolStripMenuItem1" );
            this.abortToolStripMenuItem1.Name = "abortToolStripMenuItem1";
            this.abortToolStripMenuItem1.Click += new System.EventHandler( this.abortToolStripMenuItem1_Click );
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            resources.ApplyResources( this.toolStripTextBox1, "toolStripTextBox1" );
            // 
            // MonitortoolStripTextBox
            // 
            resources.ApplyResources( this.MonitortoolStripTextBox, "MonitortoolStripTextBox" );
            this.MonitortoolStripTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.MonitortoolStripTextBox.Name = "MonitortoolStripTextBox";
            // 
            // Monitor1toolStripTextBox
            // 
            this.Monitor1toolStripTextBox.BackColor = System.Drawing.Color.Aquamarine;
            resources.ApplyResources( this.Monitor1toolStripTextBox, "Monitor1toolStripTextBox" );
            this.Monitor1toolStripTextBox.Name = "Monitor1toolStripTextBox";
            // 
            // Monitor1ChanneltoolStripComboBox
            // 
            resources.ApplyResources( this.Monitor1ChanneltoolStripComboBox, "Monitor1ChanneltoolStripComboBox" );
            this.Monitor1ChanneltoolStripComboBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor1ChanneltoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Monitor1ChanneltoolStripComboBox.Name = "Monitor1ChanneltoolStripComboBox";
            this.Monitor1ChanneltoolStripComboBox.DropDown += new System.EventHandler( this.MonitorChanneltoolStripComboBox_DropDown );
            // 
            // Monitor1DatatoolStripTextBox
            // 
            resources.ApplyResources( this.Monitor1DatatoolStripTextBox, "Monitor1DatatoolStripTextBox" );
            this.Monitor1DatatoolStripTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor1DatatoolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitor1DatatoolStripTextBox.Name = "Monitor1DatatoolStripTextBox";
            // 
            // Monitor2toolStripTextBox
            // 
            this.Monitor2toolStripTextBox.BackColor = System.Drawing.Color.Aquamarine;
            resources.ApplyResources( this.Monitor2toolStripTextBox, "Monitor2toolStripTextBox" );
            this.Monitor2toolStripTextBox.Name = "Monitor2toolStripTextBox";
            // 
            // Monitor2ChanneltoolStripComboBox
            // 
            resources.ApplyResources( this.Monitor2ChanneltoolStripComboBox, "Monitor2ChanneltoolStripComboBox" );
            this.Monitor2ChanneltoolStripComboBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor2ChanneltoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Monitor2ChanneltoolStripComboBox.Name = "Monitor2ChanneltoolStripComboBox";
            // 
            // Monitor2DatatoolStripTextBox
            // 
            resources.ApplyResources( this.Monitor2DatatoolStripTextBox, "Monitor2DatatoolStripTextBox" );
            this.Monitor2DatatoolStripTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor2DatatoolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitor2DatatoolStripTextBox.Name = "Monitor2DatatoolStripTextBox";
            // 
            // Monitor3toolStripTextBox
            // 
            this.Monitor3toolStripTextBox.BackColor = System.Drawing.Color.Aquamarine;
            resources.ApplyResources( this.Monitor3toolStripTextBox, "Monitor3toolStripTextBox" );
            this.Monitor3toolStripTextBox.Name = "Monitor3toolStripTextBox";
            // 
            // Monitor3ChanneltoolStripComboBox
            // 
            resources.ApplyResources( this.Monitor3ChanneltoolStripComboBox, "Monitor3ChanneltoolStripComboBox" );
            this.Monitor3ChanneltoolStripComboBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor3ChanneltoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Monitor3ChanneltoolStripComboBox.Name = "Monitor3ChanneltoolStripComboBox";
            // 
            // Monitor3DatatoolStripTextBox
            // 
            resources.ApplyResources( this.Monitor3DatatoolStripTextBox, "Monitor3DatatoolStripTextBox" );
            this.Monitor3DatatoolStripTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor3DatatoolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitor3DatatoolStripTextBox.Name = "Monitor3DatatoolStripTextBox";
            // 
            // Monitor4toolStripTextBox
            // 
            this.Monitor4toolStripTextBox.BackColor = System.Drawing.Color.Aquamarine;
            resources.ApplyResources( this.Monitor4toolStripTextBox, "Monitor4toolStripTextBox" );
            this.Monitor4toolStripTextBox.Name = "Monitor4toolStripTextBox";
            // 
            // Monitor4ChanneltoolStripComboBox
            // 
            resources.ApplyResources( this.Monitor4ChanneltoolStripComboBox, "Monitor4ChanneltoolStripComboBox" );
            this.Monitor4ChanneltoolStripComboBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor4ChanneltoolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Monitor4ChanneltoolStripComboBox.Name = "Monitor4ChanneltoolStripComboBox";
            // 
            // Monitor4DatatoolStripTextBox
            // 
            resources.ApplyResources( this.Monitor4DatatoolStripTextBox, "Monitor4DatatoolStripTextBox" );
            this.Monitor4DatatoolStripTextBox.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Monitor4DatatoolStripTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Monitor4DatatoolStripTextBox.Name = "Monitor4DatatoolStripTextBox";
            // 
            // ScanFunctionStrip
            // 
            this.ScanFunctionStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources( this.ScanFunctionStrip, "ScanFunctionStrip" );
            this.ScanFunctionStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ScanFunctionStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ScanFunctionStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMultiControlButton,
            this.toolStripSeparator45,
            this.toolStripStartButton,
            this.toolStripStopButton,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.ScanStatustoolStripLabel,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.ScanSweepCounttoolStripLabel,
            this.toolStripSeparator3,
            this.toolStripLabel3,
            this.ScanStartMethodtoolStripLabel,
            this.toolStripLabel5,
            this.toolStripLabel4,
            this.ScanEndMethodtoolStripLabel,
            this.toolStripSeparator4,
            this.toolStripLabel6,
            this.ScanIntervaltoolStripLabel});
            this.ScanFunctionStrip.Name = "ScanFunctionStrip";
            this.ScanFunctionStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripMultiControlButton
            // 
            this.toolStripMultiControlButton.BackColor = System.Drawing.Color.SkyBlue;
            resources.ApplyResources( this.toolStripMultiControlButton, "toolStripMultiControlButton" );
            this.toolStripMultiControlButton.Name = "toolStripMultiControlButton";
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources( this.toolStripSeparator45, "toolStripSeparator45" );
            // 
            // toolStripStartButton
            // 
            this.toolStripStartButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources( this.toolStripStartButton, "toolStripStartButton" );
            this.toolStripStartButton.Name = "toolStripStartButton";
            // 
            // toolStripStopButton
            // 
            this.toolStripStopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources( this.toolStripStopButton, "toolStripStopButton" );
            this.toolStripStopButton.Name = "toolStripStopButton";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources( this.toolStripSeparator1, "toolStripSeparator1" );
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            resources.ApplyResources( this.toolStripLabel1, "toolStripLabel1" );
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Click += new System.EventHandler( this.toolStripLabel1_Click );
            // 
            // ScanStatustoolStripLabel
            // 
            resources.ApplyResources( this.ScanStatustoolStripLabel, "ScanStatustoolStripLabel" );
            this.ScanStatustoolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ScanStatustoolStripLabel.Name = "ScanStatustoolStripLabel";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources( this.toolStripSeparator2, "toolStripSeparator2" );
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources( this.toolStripLabel2, "toolStripLabel2" );
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // ScanSweepCounttoolStripLabel
            // 
            resources.ApplyResources( this.ScanSweepCounttoolStripLabel, "ScanSweepCounttoolStripLabel" );
            this.ScanSweepCounttoolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ScanSweepCounttoolStripLabel.Name = "ScanSweepCounttoolStripLabel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources( this.toolStripSeparator3, "toolStripSeparator3" );
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources( this.toolStripLabel3, "toolStripLabel3" );
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // ScanStartMethodtoolStripLabel
            // 
            resources.ApplyResources( this.ScanStartMethodtoolStripLabel, "ScanStartMethodtoolStripLabel" );
            this.ScanStartMethodtoolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ScanStartMethodtoolStripLabel.Name = "ScanStartMethodtoolStripLabel";
            // 
            // toolStripLabel5
            // 
            resources.ApplyResources( this.toolStripLabel5, "toolStripLabel5" );
            this.toolStripLabel5.Name = "toolStripLabel5";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            resources.ApplyResources( this.toolStripLabel4, "toolStripLabel4" );
            // 
            // ScanEndMethodtoolStripLabel
            // 
            resources.ApplyResources( this.ScanEndMethodtoolStripLabel, "ScanEndMethodtoolStripLabel" );
            this.ScanEndMethodtoolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ScanEndMethodtoolStripLabel.Name = "ScanEndMethodtoolStripLabel";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources( this.toolStripSeparator4, "toolStripSeparator4" );
            // 
            // toolStripLabel6
            // 
            resources.ApplyResources( this.toolStripLabel6, "toolStripLabel6" );
            this.toolStripLabel6.Name = "toolStripLabel6";
            // 
            // ScanIntervaltoolStripLabel
            // 
            resources.ApplyResources( this.ScanIntervaltoolStripLabel, "ScanIntervaltoolStripLabel" );
            this.ScanIntervaltoolStripLabel.ForeColor = System.Drawing.Color.Blue;
            this.ScanIntervaltoolStripLabel.Name = "ScanIntervaltoolStripLabel";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VersionStatusLabel,
            this.CurrentTimeStatusLabel,
            this.ConnectStatusLabel,
            this.SwitchInstrumenttoolStripStatusLabel,
            this.IDNToolStripStatusLabel,
            this.toolStripStatusLabel1,
            this.StatustoolStripStatusLabel,
            this.ReadCounttoolStripStatusLabel,
            this.Debug2toolStripStatusLabel,
            this.VisaTimeoutErrortoolStripStatusLabel,
            this.VisaOtherErrortoolStripStatusLabel,
            this.VisaReadErrorCounttoolStripStatusLabel,
            this.DateFormattoolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // VersionStatusLabel
            // 
            this.VersionStatusLabel.Name = "VersionStatusLabel";
            resources.ApplyResources(this.VersionStatusLabel, "VersionStatusLabel");
            // 
            // CurrentTimeStatusLabel
            // 
            resources.ApplyResources(this.CurrentTimeStatusLabel, "CurrentTimeStatusLabel");
            this.CurrentTimeStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.CurrentTimeStatusLabel.Name = "CurrentTimeStatusLabel";
            // 
            // ConnectStatusLabel
            // 
            resources.ApplyResources(this.ConnectStatusLabel, "ConnectStatusLabel");
            this.ConnectStatusLabel.Name = "ConnectStatusLabel";
            // 
            // SwitchInstrumenttoolStripStatusLabel
            // 
            this.SwitchInstrumenttoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.SwitchInstrumenttoolStripStatusLabel.Name = "SwitchInstrumenttoolStripStatusLabel";
            resources.ApplyResources(this.SwitchInstrumenttoolStripStatusLabel, "SwitchInstrumenttoolStripStatusLabel");
            this.SwitchInstrumenttoolStripStatusLabel.Click += new System.EventHandler(this.SwitchInstrumenttoolStripStatusLabel_Click);
            // 
            // IDNToolStripStatusLabel
            // 
            resources.ApplyResources(this.IDNToolStripStatusLabel, "IDNToolStripStatusLabel");
            this.IDNToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.IDNToolStripStatusLabel.Name = "IDNToolStripStatusLabel";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // StatustoolStripStatusLabel
            // 
            resources.ApplyResources(this.StatustoolStripStatusLabel, "StatustoolStripStatusLabel");
            this.StatustoolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.StatustoolStripStatusLabel.Name = "StatustoolStripStatusLabel";
            // 
            // ReadCounttoolStripStatusLabel
            // 
            this.ReadCounttoolStripStatusLabel.Name = "ReadCounttoolStripStatusLabel";
            resources.ApplyResources(this.ReadCounttoolStripStatusLabel, "ReadCounttoolStripStatusLabel");
            this.ReadCounttoolStripStatusLabel.Click += new System.EventHandler(this.ReadCounttoolStripStatusLabel_Click);
            this.ReadCounttoolStripStatusLabel.DoubleClick += new System.EventHandler(this.ReadCounttoolStripStatusLabel_DoubleClick);
            // 
            // Debug2toolStripStatusLabel
            // 
            this.Debug2toolStripStatusLabel.Name = "Debug2toolStripStatusLabel";
            resources.ApplyResources(this.Debug2toolStripStatusLabel, "Debug2toolStripStatusLabel");
            // 
            // VisaTimeoutErrortoolStripStatusLabel
            // 
            this.VisaTimeoutErrortoolStripStatusLabel.Name = "VisaTimeoutErrortoolStripStatusLabel";
            resources.ApplyResources(this.VisaTimeoutErrortoolStripStatusLabel, "VisaTimeoutErrortoolStripStatusLabel");
            // 
            // VisaOtherErrortoolStripStatusLabel
            // 
            this.VisaOtherErrortoolStripStatusLabel.Name = "VisaOtherErrortoolStripStatusLabel";
            resources.ApplyResources(this.VisaOtherErrortoolStripStatusLabel, "VisaOtherErrortoolStripStatusLabel");
            // 
            // VisaReadErrorCounttoolStripStatusLabel
            // 
            this.VisaReadErrorCounttoolStripStatusLabel.Name = "VisaReadErrorCounttoolStripStatusLabel";
            resources.ApplyResources(this.VisaReadErrorCounttoolStripStatusLabel, "VisaReadErrorCounttoolStripStatusLabel");
            // 
            // DateFormattoolStripStatusLabel
            // 
            this.DateFormattoolStripStatusLabel.Name = "DateFormattoolStripStatusLabel";
            resources.ApplyResources(this.DateFormattoolStripStatusLabel, "DateFormattoolStripStatusLabel");
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 50;
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 50;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ScanDataGraph1TabPage
            // 
            this.ScanDataGraph1TabPage.BackColor = System.Drawing.Color.Transparent;
            this.ScanDataGraph1TabPage.Controls.Add(this.Graph1TabControl);
            resources.ApplyResources(this.ScanDataGraph1TabPage, "ScanDataGraph1TabPage");
            this.ScanDataGraph1TabPage.Name = "ScanDataGraph1TabPage";
            // 
            // Graph1TabControl
            // 
            resources.ApplyResources(this.Graph1TabControl, "Graph1TabControl");
            this.Graph1TabControl.Controls.Add(this.TrendChart1TabPage);
            this.Graph1TabControl.Controls.Add(this.Histogram1TabPage);
            this.Graph1TabControl.Multiline = true;
            this.Graph1TabControl.Name = "Graph1TabControl";
            this.Graph1TabControl.SelectedIndex = 0;
            // 
            // TrendChart1TabPage
            // 
            this.TrendChart1TabPage.Controls.Add(this.TrendChartCapture1GroupBox);
            this.TrendChart1TabPage.Controls.Add(this.OpenFileGroupBox1);
            this.TrendChart1TabPage.Controls.Add(this.GraphView1ToolPanel);
            this.TrendChart1TabPage.Controls.Add(this.GraphYScale1GroupBox);
            this.TrendChart1TabPage.Controls.Add(this.GraphXScale1GroupBox);
            this.TrendChart1TabPage.Controls.Add(this.TrendChartOption1GroupBox);
            this.TrendChart1TabPage.Controls.Add(this.waveformGraph1);
            resources.ApplyResources(this.TrendChart1TabPage, "TrendChart1TabPage");
            this.TrendChart1TabPage.Name = "TrendChart1TabPage";
            this.TrendChart1TabPage.UseVisualStyleBackColor = true;
            // 
            // TrendChartCapture1GroupBox
            // 
            resources.ApplyResources(this.TrendChartCapture1GroupBox, "TrendChartCapture1GroupBox");
            this.TrendChartCapture1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartCapture1GroupBox.Controls.Add(this.TrendChartCapture1Button);
            this.TrendChartCapture1GroupBox.Name = "TrendChartCapture1GroupBox";
            this.TrendChartCapture1GroupBox.TabStop = false;
            // 
            // TrendChartCapture1Button
            // 
            resources.ApplyResources(this.TrendChartCapture1Button, "TrendChartCapture1Button");
            this.TrendChartCapture1Button.Name = "TrendChartCapture1Button";
            this.TrendChartCapture1Button.UseVisualStyleBackColor = true;
            this.TrendChartCapture1Button.Click += new System.EventHandler(this.ScreenShot1Button_Click);
            // 
            // OpenFileGroupBox1
            // 
            resources.ApplyResources(this.OpenFileGroupBox1, "OpenFileGroupBox1");
            this.OpenFileGroupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFileGroupBox1.Controls.Add(this.LogTotalCHValueLabel1);
            this.OpenFileGroupBox1.Controls.Add(this.LogTotalCHLabel1);
            this.OpenFileGroupBox1.Controls.Add(this.LogTotalCountLabel1);
            this.OpenFileGroupBox1.Controls.Add(this.LogTotalLabel1);
            this.OpenFileGroupBox1.Controls.Add(this.LogOpenCurrentFileButton1);
            this.OpenFileGroupBox1.Controls.Add(this.LogOpenFileButton1);
            this.OpenFileGroupBox1.Controls.Add(this.OpenFileNameLabel1);
            this.OpenFileGroupBox1.Controls.Add(this.FileNamelabel1);
            this.OpenFileGroupBox1.Controls.Add(this.LogViewToolStrip1);
            this.OpenFileGroupBox1.Name = "OpenFileGroupBox1";
            this.OpenFileGroupBox1.TabStop = false;
            // 
            // LogTotalCHValueLabel1
            // 
            resources.ApplyResources(this.LogTotalCHValueLabel1, "LogTotalCHValueLabel1");
            this.LogTotalCHValueLabel1.Name = "LogTotalCHValueLabel1";
            // 
            // LogTotalCHLabel1
            // 
            resources.ApplyResources(this.LogTotalCHLabel1, "LogTotalCHLabel1");
            this.LogTotalCHLabel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCHLabel1.Name = "LogTotalCHLabel1";
            // 
            // LogTotalCountLabel1
            // 
            resources.ApplyResources(this.LogTotalCountLabel1, "LogTotalCountLabel1");
            this.LogTotalCountLabel1.Name = "LogTotalCountLabel1";
            // 
            // LogTotalLabel1
            // 
            resources.ApplyResources(this.LogTotalLabel1, "LogTotalLabel1");
            this.LogTotalLabel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalLabel1.Name = "LogTotalLabel1";
            // 
            // LogOpenCurrentFileButton1
            // 
            resources.ApplyResources(this.LogOpenCurrentFileButton1, "LogOpenCurrentFileButton1");
            this.LogOpenCurrentFileButton1.Name = "LogOpenCurrentFileButton1";
            this.LogOpenCurrentFileButton1.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFileButton1.Click += new System.EventHandler(this.LogOpenCurrentFileButton1_Click);
            // 
            // LogOpenFileButton1
            // 
            resources.ApplyResources(this.LogOpenFileButton1, "LogOpenFileButton1");
            this.LogOpenFileButton1.Name = "LogOpenFileButton1";
            this.LogOpenFileButton1.UseVisualStyleBackColor = true;
            this.LogOpenFileButton1.Click += new System.EventHandler(this.LogOpenFileButton1_Click);
            // 
            // OpenFileNameLabel1
            // 
            resources.ApplyResources(this.OpenFileNameLabel1, "OpenFileNameLabel1");
            this.OpenFileNameLabel1.Name = "OpenFileNameLabel1";
            // 
            // FileNamelabel1
            // 
            resources.ApplyResources(this.FileNamelabel1, "FileNamelabel1");
            this.FileNamelabel1.Name = "FileNamelabel1";
            // 
            // LogViewToolStrip1
            // 
            this.LogViewToolStrip1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.LogViewToolStrip1, "LogViewToolStrip1");
            this.LogViewToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.LogViewToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFileToolStripButton1,
            this.toolStripSeparator5,
            this.LogViewPageMaxNumberToolStripComboBox1,
            this.toolStripSeparator8,
            this.LogViewFirstPageToolStripButton1,
            this.LogViewPrevPageToolStripButton1,
            this.LogViewNextPageToolStripButton1,
            this.LogViewLastPageToolStripButton1,
            this.LogViewPageToolStripLabel1,
            this.toolStripSeparator11,
            this.LogViewPageToolStripTextBox1,
            this.toolStripLabel9,
            this.LogTotalPageToolStripLabel1});
            this.LogViewToolStrip1.Name = "LogViewToolStrip1";
            this.LogViewToolStrip1.TabStop = true;
            // 
            // LogOpenFileToolStripButton1
            // 
            this.LogOpenFileToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.LogOpenFileToolStripButton1, "LogOpenFileToolStripButton1");
            this.LogOpenFileToolStripButton1.Name = "LogOpenFileToolStripButton1";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // LogViewPageMaxNumberToolStripComboBox1
            // 
            resources.ApplyResources(this.LogViewPageMaxNumberToolStripComboBox1, "LogViewPageMaxNumberToolStripComboBox1");
            this.LogViewPageMaxNumberToolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LogViewPageMaxNumberToolStripComboBox1.Items.AddRange(new object[] {
            resources.GetString("LogViewPageMaxNumberToolStripComboBox1.Items"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox1.Items1"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox1.Items2"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox1.Items3"),
            resources.GetString("LogViewPageMaxNumberToolStripComboBox1.Items4")});
            this.LogViewPageMaxNumberToolStripComboBox1.Name = "LogViewPageMaxNumberToolStripComboBox1";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // LogViewFirstPageToolStripButton1
            // 
            resources.ApplyResources(this.LogViewFirstPageToolStripButton1, "LogViewFirstPageToolStripButton1");
            this.LogViewFirstPageToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewFirstPageToolStripButton1.Name = "LogViewFirstPageToolStripButton1";
            // 
            // LogViewPrevPageToolStripButton1
            // 
            resources.ApplyResources(this.LogViewPrevPageToolStripButton1, "LogViewPrevPageToolStripButton1");
            this.LogViewPrevPageToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewPrevPageToolStripButton1.Name = "LogViewPrevPageToolStripButton1";
            // 
            // LogViewNextPageToolStripButton1
            // 
            resources.ApplyResources(this.LogViewNextPageToolStripButton1, "LogViewNextPageToolStripButton1");
            this.LogViewNextPageToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewNextPageToolStripButton1.Name = "LogViewNextPageToolStripButton1";
            // 
            // LogViewLastPageToolStripButton1
            // 
            resources.ApplyResources(this.LogViewLastPageToolStripButton1, "LogViewLastPageToolStripButton1");
            this.LogViewLastPageToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LogViewLastPageToolStripButton1.Name = "LogViewLastPageToolStripButton1";
            // 
            // LogViewPageToolStripLabel1
            // 
            this.LogViewPageToolStripLabel1.Name = "LogViewPageToolStripLabel1";
            resources.ApplyResources(this.LogViewPageToolStripLabel1, "LogViewPageToolStripLabel1");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // LogViewPageToolStripTextBox1
            // 
            this.LogViewPageToolStripTextBox1.Name = "LogViewPageToolStripTextBox1";
            resources.ApplyResources(this.LogViewPageToolStripTextBox1, "LogViewPageToolStripTextBox1");
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            resources.ApplyResources(this.toolStripLabel9, "toolStripLabel9");
            // 
            // LogTotalPageToolStripLabel1
            // 
            this.LogTotalPageToolStripLabel1.Name = "LogTotalPageToolStripLabel1";
            resources.ApplyResources(this.LogTotalPageToolStripLabel1, "LogTotalPageToolStripLabel1");
            // 
            // GraphView1ToolPanel
            // 
            resources.ApplyResources(this.GraphView1ToolPanel, "GraphView1ToolPanel");
            this.GraphView1ToolPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphView1ToolPanel.Controls.Add(this.SecCursorChannel1ComboBox);
            this.GraphView1ToolPanel.Controls.Add(this.PriCursorChannel1ComboBox);
            this.GraphView1ToolPanel.Controls.Add(this.GraphView1ToolStrip);
            this.GraphView1ToolPanel.Controls.Add(this.SecCursorValue1TextBox);
            this.GraphView1ToolPanel.Controls.Add(this.PriCursorValue1Label);
            this.GraphView1ToolPanel.Controls.Add(this.PriCursorValue1TextBox);
            this.GraphView1ToolPanel.Controls.Add(this.SecCursorValue1Label);
            this.GraphView1ToolPanel.Name = "GraphView1ToolPanel";
            // 
            // SecCursorChannel1ComboBox
            // 
            this.SecCursorChannel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecCursorChannel1ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.SecCursorChannel1ComboBox, "SecCursorChannel1ComboBox");
            this.SecCursorChannel1ComboBox.Name = "SecCursorChannel1ComboBox";
            // 
            // PriCursorChannel1ComboBox
            // 
            this.PriCursorChannel1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriCursorChannel1ComboBox.FormattingEnabled = true;
            this.PriCursorChannel1ComboBox.Items.AddRange(new object[] {
            resources.GetString("PriCursorChannel1ComboBox.Items"),
            resources.GetString("PriCursorChannel1ComboBox.Items1")});
            resources.ApplyResources(this.PriCursorChannel1ComboBox, "PriCursorChannel1ComboBox");
            this.PriCursorChannel1ComboBox.Name = "PriCursorChannel1ComboBox";
            // 
            // GraphView1ToolStrip
            // 
            resources.ApplyResources(this.GraphView1ToolStrip, "GraphView1ToolStrip");
            this.GraphView1ToolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.GraphView1ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.GraphView1ToolStrip.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.GraphView1ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PriXCursor1ToolStripButton,
            this.SecXCursor1ToolStripButton,
            this.toolStripSeparator6,
            this.PanX1ToolStripButton,
            this.ZoomX1ToolStripButton,
            this.ZoomOut1ToolStripButton,
            this.toolStripSeparator7});
            this.GraphView1ToolStrip.Name = "GraphView1ToolStrip";
            // 
            // PriXCursor1ToolStripButton
            // 
            resources.ApplyResources(this.PriXCursor1ToolStripButton, "PriXCursor1ToolStripButton");
            this.PriXCursor1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PriXCursor1ToolStripButton.Name = "PriXCursor1ToolStripButton";
            // 
            // SecXCursor1ToolStripButton
            // 
            resources.ApplyResources(this.SecXCursor1ToolStripButton, "SecXCursor1ToolStripButton");
            this.SecXCursor1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SecXCursor1ToolStripButton.Name = "SecXCursor1ToolStripButton";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // PanX1ToolStripButton
            // 
            resources.ApplyResources(this.PanX1ToolStripButton, "PanX1ToolStripButton");
            this.PanX1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PanX1ToolStripButton.Name = "PanX1ToolStripButton";
            // 
            // ZoomX1ToolStripButton
            // 
            resources.ApplyResources(this.ZoomX1ToolStripButton, "ZoomX1ToolStripButton");
            this.ZoomX1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomX1ToolStripButton.Name = "ZoomX1ToolStripButton";
            // 
            // ZoomOut1ToolStripButton
            // 
            resources.ApplyResources(this.ZoomOut1ToolStripButton, "ZoomOut1ToolStripButton");
            this.ZoomOut1ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOut1ToolStripButton.Name = "ZoomOut1ToolStripButton";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // SecCursorValue1TextBox
            // 
            this.SecCursorValue1TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.SecCursorValue1TextBox, "SecCursorValue1TextBox");
            this.SecCursorValue1TextBox.ForeColor = System.Drawing.Color.Yellow;
            this.SecCursorValue1TextBox.Name = "SecCursorValue1TextBox";
            this.SecCursorValue1TextBox.ReadOnly = true;
            // 
            // PriCursorValue1Label
            // 
            resources.ApplyResources(this.PriCursorValue1Label, "PriCursorValue1Label");
            this.PriCursorValue1Label.BackColor = System.Drawing.Color.Gainsboro;
            this.PriCursorValue1Label.ForeColor = System.Drawing.Color.Blue;
            this.PriCursorValue1Label.Name = "PriCursorValue1Label";
            // 
            // PriCursorValue1TextBox
            // 
            this.PriCursorValue1TextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.PriCursorValue1TextBox, "PriCursorValue1TextBox");
            this.PriCursorValue1TextBox.ForeColor = System.Drawing.Color.Lime;
            this.PriCursorValue1TextBox.Name = "PriCursorValue1TextBox";
            this.PriCursorValue1TextBox.ReadOnly = true;
            // 
            // SecCursorValue1Label
            // 
            resources.ApplyResources(this.SecCursorValue1Label, "SecCursorValue1Label");
            this.SecCursorValue1Label.BackColor = System.Drawing.Color.Gainsboro;
            this.SecCursorValue1Label.ForeColor = System.Drawing.Color.Red;
            this.SecCursorValue1Label.Name = "SecCursorValue1Label";
            // 
            // GraphYScale1GroupBox
            // 
            resources.ApplyResources(this.GraphYScale1GroupBox, "GraphYScale1GroupBox");
            this.GraphYScale1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphYScale1GroupBox.Controls.Add(this.panel1);
            this.GraphYScale1GroupBox.Controls.Add(this.GraphPriYScaleHigh1Label);
            this.GraphYScale1GroupBox.Controls.Add(this.GraphPriYScaleHighScale1TextBox);
            this.GraphYScale1GroupBox.Controls.Add(this.GraphPriYScaleLow1Label);
            this.GraphYScale1GroupBox.Controls.Add(this.GraphPriYScaleLowScale1TextBox);
            this.GraphYScale1GroupBox.Name = "GraphYScale1GroupBox";
            this.GraphYScale1GroupBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.GraphPriYScaleAuto1CheckBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // GraphPriYScaleAuto1CheckBox
            // 
            resources.ApplyResources(this.GraphPriYScaleAuto1CheckBox, "GraphPriYScaleAuto1CheckBox");
            this.GraphPriYScaleAuto1CheckBox.Checked = true;
            this.GraphPriYScaleAuto1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriYScaleAuto1CheckBox.Name = "GraphPriYScaleAuto1CheckBox";
            this.GraphPriYScaleAuto1CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphPriYScaleHigh1Label
            // 
            resources.ApplyResources(this.GraphPriYScaleHigh1Label, "GraphPriYScaleHigh1Label");
            this.GraphPriYScaleHigh1Label.Name = "GraphPriYScaleHigh1Label";
            // 
            // GraphPriYScaleHighScale1TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleHighScale1TextBox, "GraphPriYScaleHighScale1TextBox");
            this.GraphPriYScaleHighScale1TextBox.Name = "GraphPriYScaleHighScale1TextBox";
            this.GraphPriYScaleHighScale1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphPriYScaleHighScaleTextBox_KeyPress_1);
            // 
            // GraphPriYScaleLow1Label
            // 
            resources.ApplyResources(this.GraphPriYScaleLow1Label, "GraphPriYScaleLow1Label");
            this.GraphPriYScaleLow1Label.Name = "GraphPriYScaleLow1Label";
            // 
            // GraphPriYScaleLowScale1TextBox
            // 
            resources.ApplyResources(this.GraphPriYScaleLowScale1TextBox, "GraphPriYScaleLowScale1TextBox");
            this.GraphPriYScaleLowScale1TextBox.Name = "GraphPriYScaleLowScale1TextBox";
            this.GraphPriYScaleLowScale1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphPriYScaleLowScaleTextBox_KeyPress_1);
            // 
            // GraphXScale1GroupBox
            // 
            resources.ApplyResources(this.GraphXScale1GroupBox, "GraphXScale1GroupBox");
            this.GraphXScale1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.GraphXScale1GroupBox.Controls.Add(this.panel2);
            this.GraphXScale1GroupBox.Controls.Add(this.GraphXScaleHigh1Label);
            this.GraphXScale1GroupBox.Controls.Add(this.GraphXScaleLow1Label);
            this.GraphXScale1GroupBox.Controls.Add(this.GraphXScaleHighScale1TextBox);
            this.GraphXScale1GroupBox.Controls.Add(this.GraphXScaleLowScale1TextBox);
            this.GraphXScale1GroupBox.Name = "GraphXScale1GroupBox";
            this.GraphXScale1GroupBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.GraphPriXScaleAuto1CheckBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // GraphPriXScaleAuto1CheckBox
            // 
            resources.ApplyResources(this.GraphPriXScaleAuto1CheckBox, "GraphPriXScaleAuto1CheckBox");
            this.GraphPriXScaleAuto1CheckBox.Checked = true;
            this.GraphPriXScaleAuto1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GraphPriXScaleAuto1CheckBox.Name = "GraphPriXScaleAuto1CheckBox";
            this.GraphPriXScaleAuto1CheckBox.UseVisualStyleBackColor = true;
            // 
            // GraphXScaleHigh1Label
            // 
            resources.ApplyResources(this.GraphXScaleHigh1Label, "GraphXScaleHigh1Label");
            this.GraphXScaleHigh1Label.Name = "GraphXScaleHigh1Label";
            // 
            // GraphXScaleLow1Label
            // 
            resources.ApplyResources(this.GraphXScaleLow1Label, "GraphXScaleLow1Label");
            this.GraphXScaleLow1Label.Name = "GraphXScaleLow1Label";
            // 
            // GraphXScaleHighScale1TextBox
            // 
            resources.ApplyResources(this.GraphXScaleHighScale1TextBox, "GraphXScaleHighScale1TextBox");
            this.GraphXScaleHighScale1TextBox.Name = "GraphXScaleHighScale1TextBox";
            this.GraphXScaleHighScale1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphXScaleHighScaleTextBox_KeyPress);
            // 
            // GraphXScaleLowScale1TextBox
            // 
            resources.ApplyResources(this.GraphXScaleLowScale1TextBox, "GraphXScaleLowScale1TextBox");
            this.GraphXScaleLowScale1TextBox.Name = "GraphXScaleLowScale1TextBox";
            this.GraphXScaleLowScale1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GraphXScaleLowScaleTextBox_KeyPress);
            // 
            // TrendChartOption1GroupBox
            // 
            resources.ApplyResources(this.TrendChartOption1GroupBox, "TrendChartOption1GroupBox");
            this.TrendChartOption1GroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.TrendChartOption1GroupBox.Controls.Add(this.Channels1Button);
            this.TrendChartOption1GroupBox.Name = "TrendChartOption1GroupBox";
            this.TrendChartOption1GroupBox.TabStop = false;
            // 
            // Channels1Button
            // 
            resources.ApplyResources(this.Channels1Button, "Channels1Button");
            this.Channels1Button.Name = "Channels1Button";
            this.Channels1Button.UseVisualStyleBackColor = true;
            this.Channels1Button.Click += new System.EventHandler(this.Channels1Button_Click);
            // 
            // waveformGraph1
            // 
            resources.ApplyResources(this.waveformGraph1, "waveformGraph1");
            this.waveformGraph1.BindingMethod = NationalInstruments.UI.BindableWaveformGraphMethod.ChunkingExplicit;
            this.waveformGraph1.CanShowFocus = true;
            this.waveformGraph1.Caption = "TrendChart1";
            this.waveformGraph1.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.X1Cursor1,
            this.X1Cursor2});
            this.waveformGraph1.HoverInterval = System.TimeSpan.Parse("00:00:00.0010000");
            this.waveformGraph1.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)(((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY) 
            | NationalInstruments.UI.GraphInteractionModes.ZoomAroundPoint)));
            this.waveformGraph1.Name = "waveformGraph1";
            this.waveformGraph1.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
            this.waveformPlot1});
            this.waveformGraph1.UseColorGenerator = true;
            this.waveformGraph1.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.waveformGraph1.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            // 
            // X1Cursor1
            // 
            this.X1Cursor1.Color = System.Drawing.Color.Lime;
            this.X1Cursor1.Plot = this.waveformPlot1;
            this.X1Cursor1.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // waveformPlot1
            // 
            this.waveformPlot1.ToolTipsEnabled = true;
            this.waveformPlot1.XAxis = this.xAxis1;
            this.waveformPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.EditRangeElapsedTimeFormat = "mm\\:ss";
            // 
            // X1Cursor2
            // 
            this.X1Cursor2.Color = System.Drawing.Color.Red;
            this.X1Cursor2.Plot = this.waveformPlot1;
            this.X1Cursor2.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
            // 
            // Histogram1TabPage
            // 
            this.Histogram1TabPage.Controls.Add(this.OpenFile1GroupBox1);
            this.Histogram1TabPage.Controls.Add(this.panel5);
            this.Histogram1TabPage.Controls.Add(this.HistogramBins1GroupBox);
            this.Histogram1TabPage.Controls.Add(this.Histogram1GroupBox);
            this.Histogram1TabPage.Controls.Add(this.scatterGraph1);
            resources.ApplyResources(this.Histogram1TabPage, "Histogram1TabPage");
            this.Histogram1TabPage.Name = "Histogram1TabPage";
            this.Histogram1TabPage.UseVisualStyleBackColor = true;
            // 
            // OpenFile1GroupBox1
            // 
            resources.ApplyResources(this.OpenFile1GroupBox1, "OpenFile1GroupBox1");
            this.OpenFile1GroupBox1.BackColor = System.Drawing.Color.Gainsboro;
            this.OpenFile1GroupBox1.Controls.Add(this.LogTotal1Label1);
            this.OpenFile1GroupBox1.Controls.Add(this.LogTotalCHValue1Label1);
            this.OpenFile1GroupBox1.Controls.Add(this.LogTotalCount1Label1);
            this.OpenFile1GroupBox1.Controls.Add(this.LogTotalCH1Label1);
            this.OpenFile1GroupBox1.Controls.Add(this.LogTotal1Label);
            this.OpenFile1GroupBox1.Controls.Add(this.LogOpenCurrentFile1Button1);
            this.OpenFile1GroupBox1.Controls.Add(this.LogOpenFile1Button1);
            this.OpenFile1GroupBox1.Controls.Add(this.OpenFileName1Label1);
            this.OpenFile1GroupBox1.Controls.Add(this.FileName1label1);
            this.OpenFile1GroupBox1.Controls.Add(this.toolStrip1);
            this.OpenFile1GroupBox1.Name = "OpenFile1GroupBox1";
            this.OpenFile1GroupBox1.TabStop = false;
            this.OpenFile1GroupBox1.Enter += new System.EventHandler(this.OpenFile1GroupBox1_Enter);
            // 
            // LogTotal1Label1
            // 
            resources.ApplyResources(this.LogTotal1Label1, "LogTotal1Label1");
            this.LogTotal1Label1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotal1Label1.Name = "LogTotal1Label1";
            // 
            // LogTotalCHValue1Label1
            // 
            resources.ApplyResources(this.LogTotalCHValue1Label1, "LogTotalCHValue1Label1");
            this.LogTotalCHValue1Label1.Name = "LogTotalCHValue1Label1";
            // 
            // LogTotalCount1Label1
            // 
            resources.ApplyResources(this.LogTotalCount1Label1, "LogTotalCount1Label1");
            this.LogTotalCount1Label1.Name = "LogTotalCount1Label1";
            // 
            // LogTotalCH1Label1
            // 
            resources.ApplyResources(this.LogTotalCH1Label1, "LogTotalCH1Label1");
            this.LogTotalCH1Label1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotalCH1Label1.Name = "LogTotalCH1Label1";
            // 
            // LogTotal1Label
            // 
            resources.ApplyResources(this.LogTotal1Label, "LogTotal1Label");
            this.LogTotal1Label.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.LogTotal1Label.Name = "LogTotal1Label";
            // 
            // LogOpenCurrentFile1Button1
            // 
            resources.ApplyResources(this.LogOpenCurrentFile1Button1, "LogOpenCurrentFile1Button1");
            this.LogOpenCurrentFile1Button1.Name = "LogOpenCurrentFile1Button1";
            this.LogOpenCurrentFile1Button1.UseVisualStyleBackColor = true;
            this.LogOpenCurrentFile1Button1.Click += new System.EventHandler(this.LogOpenCurrentFile1Button1_Click);
            // 
            // LogOpenFile1Button1
            // 
            resources.ApplyResources(this.LogOpenFile1Button1, "LogOpenFile1Button1");
            this.LogOpenFile1Button1.Name = "LogOpenFile1Button1";
            this.LogOpenFile1Button1.UseVisualStyleBackColor = true;
            this.LogOpenFile1Button1.Click += new System.EventHandler(this.LogOpenFile1Button1_Click);
            // 
            // OpenFileName1Label1
            // 
            resources.ApplyResources(this.OpenFileName1Label1, "OpenFileName1Label1");
            this.OpenFileName1Label1.Name = "OpenFileName1Label1";
            // 
            // FileName1label1
            // 
            resources.ApplyResources(this.FileName1label1, "FileName1label1");
            this.FileName1label1.Name = "FileName1label1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogOpenFile1ToolStripButton1,
            this.toolStripSeparator12,
            this.LogViewPageMaxNumber1ToolStripComboBox1,
            this.toolStripSeparator13,
            this.LogViewFirstPage1ToolStripButton1,
            this.LogViewPrevPage1ToolStripButton1,
            this.LogViewNextPage1ToolStripButton1,
            this.LogViewLastPage1ToolStripButton1,
            this.toolStripSeparator14,
            this.LogViewPage1ToolStripLabel1,
            this.LogViewPage1ToolStripTextBox1,
            this.toolStripLabel8,
            this.LogTotalPage1ToolStripLabel1});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabStop = true;
        }
    }
}
