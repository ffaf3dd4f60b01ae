namespace DAQ_Data_Logger
{
    partial class MultiControl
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AllInstrumenttoolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.InstrumentAllStarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.InstrumentAllStoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.TopLeveltoolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.TopLeveltoolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.MoreInfotoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.MultiControlPanel = new System.Windows.Forms.Panel();
            this.Instrument4ControltoolStrip = new System.Windows.Forms.ToolStrip();
            this.Instrument4toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.Instrument4StarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Instrument4StoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.StatustoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStatustoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanCounttoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanSweepCounttoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanStarttoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStartMethodtoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndtoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndMethodtoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.IntervaltoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ScanIntervaltoolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.Instrument3ControltoolStrip = new System.Windows.Forms.ToolStrip();
            this.Instrument3toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.Instrument3StarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Instrument3StoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.StatustoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStatustoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanCounttoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanSweepCounttoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanStarttoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStartMethodtoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndtoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndMethodtoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.IntervaltoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ScanIntervaltoolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.Instrument2ControltoolStrip = new System.Windows.Forms.ToolStrip();
            this.Instrument2toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.Instrument2StarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Instrument2StoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.StatustoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStatustoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanCounttoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanSweepCounttoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanStarttoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStartMethodtoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndtoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndMethodtoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.IntervaltoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.ScanIntervaltoolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.Instrument1ControltoolStrip = new System.Windows.Forms.ToolStrip();
            this.Instrument1toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.Instrument1StarttoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Instrument1StoptoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.StatustoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStatustoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanCounttoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanSweepCounttoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ScanStarttoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanStartMethodtoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndtoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanEndMethodtoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.IntervaltoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ScanIntervaltoolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.MultiControlPanel.SuspendLayout();
            this.Instrument4ControltoolStrip.SuspendLayout();
            this.Instrument3ControltoolStrip.SuspendLayout();
            this.Instrument2ControltoolStrip.SuspendLayout();
            this.Instrument1ControltoolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Cyan;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AllInstrumenttoolStripLabel,
            this.InstrumentAllStarttoolStripButton,
            this.InstrumentAllStoptoolStripButton,
            this.toolStripSeparator17,
            this.TopLeveltoolStripLabel,
            this.TopLeveltoolStripComboBox,
            this.toolStripSeparator22,
            this.MoreInfotoolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(963, 36);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AllInstrumenttoolStripLabel
            // 
            this.AllInstrumenttoolStripLabel.Font = new System.Drawing.Font("Arial Narrow", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllInstrumenttoolStripLabel.Name = "AllInstrumenttoolStripLabel";
            this.AllInstrumenttoolStripLabel.Size = new System.Drawing.Size(79, 33);
            this.AllInstrumenttoolStripLabel.Text = "All Instument";
            // 
            // InstrumentAllStarttoolStripButton
            // 
            this.InstrumentAllStarttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InstrumentAllStarttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("InstrumentAllStarttoolStripButton.Image")));
            this.InstrumentAllStarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InstrumentAllStarttoolStripButton.Name = "InstrumentAllStarttoolStripButton";
            this.InstrumentAllStarttoolStripButton.Size = new System.Drawing.Size(36, 33);
            this.InstrumentAllStarttoolStripButton.Text = "StartButton";
            this.InstrumentAllStarttoolStripButton.Click += new System.EventHandler(this.InstrumentAllStarttoolStripButton_Click);
            // 
            // InstrumentAllStoptoolStripButton
            // 
            this.InstrumentAllStoptoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InstrumentAllStoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("InstrumentAllStoptoolStripButton.Image")));
            this.InstrumentAllStoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.InstrumentAllStoptoolStripButton.Name = "InstrumentAllStoptoolStripButton";
            this.InstrumentAllStoptoolStripButton.Size = new System.Drawing.Size(36, 33);
            this.InstrumentAllStoptoolStripButton.Text = "StopButton";
            this.InstrumentAllStoptoolStripButton.Click += new System.EventHandler(this.InstrumentAllStoptoolStripButton_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 36);
            // 
            // TopLeveltoolStripLabel
            // 
            this.TopLeveltoolStripLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TopLeveltoolStripLabel.Name = "TopLeveltoolStripLabel";
            this.TopLeveltoolStripLabel.Size = new System.Drawing.Size(69, 33);
            this.TopLeveltoolStripLabel.Text = "Top Level :";
            // 
            // TopLeveltoolStripComboBox
            // 
            this.TopLeveltoolStripComboBox.AutoSize = false;
            this.TopLeveltoolStripComboBox.DropDownWidth = 50;
            this.TopLeveltoolStripComboBox.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.TopLeveltoolStripComboBox.Name = "TopLeveltoolStripComboBox";
            this.TopLeveltoolStripComboBox.Size = new System.Drawing.Size(50, 24);
            this.TopLeveltoolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.TopLeveltoolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 36);
            // 
            // MoreInfotoolStripButton
            // 
            this.MoreInfotoolStripButton.BackColor = System.Drawing.Color.Silver;
            this.MoreInfotoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MoreInfotoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("MoreInfotoolStripButton.Image")));
            this.MoreInfotoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoreInfotoolStripButton.Name = "MoreInfotoolStripButton";
            this.MoreInfotoolStripButton.Size = new System.Drawing.Size(30, 33);
            this.MoreInfotoolStripButton.Text = ">>";
            this.MoreInfotoolStripButton.Click += new System.EventHandler(this.MoreInfotoolStripButton_Click);
            // 
            // MultiControlPanel
            // 
            this.MultiControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MultiControlPanel.Controls.Add(this.Instrument4ControltoolStrip);
            this.MultiControlPanel.Controls.Add(this.Instrument3ControltoolStrip);
            this.MultiControlPanel.Controls.Add(this.Instrument2ControltoolStrip);
            this.MultiControlPanel.Controls.Add(this.Instrument1ControltoolStrip);
            this.MultiControlPanel.Location = new System.Drawing.Point(0, 40);
            this.MultiControlPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MultiControlPanel.Name = "MultiControlPanel";
            this.MultiControlPanel.Size = new System.Drawing.Size(964, 157);
            this.MultiControlPanel.TabIndex = 1;
            // 
            // Instrument4ControltoolStrip
            // 
            this.Instrument4ControltoolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Instrument4ControltoolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument4ControltoolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.Instrument4ControltoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Instrument4toolStripLabel,
            this.toolStripSeparator21,
            this.Instrument4StarttoolStripButton,
            this.Instrument4StoptoolStripButton,
            this.toolStripSeparator4,
            this.StatustoolStripLabel4,
            this.ScanStatustoolStripLabel4,
            this.toolStripSeparator14,
            this.ScanCounttoolStripLabel4,
            this.ScanSweepCounttoolStripLabel4,
            this.toolStripSeparator15,
            this.ScanStarttoolStripLabel4,
            this.ScanStartMethodtoolStripLabel4,
            this.ScanEndtoolStripLabel4,
            this.ScanEndMethodtoolStripLabel4,
            this.toolStripSeparator16,
            this.IntervaltoolStripLabel4,
            this.ScanIntervaltoolStripLabel4});
            this.Instrument4ControltoolStrip.Location = new System.Drawing.Point(0, 117);
            this.Instrument4ControltoolStrip.Name = "Instrument4ControltoolStrip";
            this.Instrument4ControltoolStrip.Size = new System.Drawing.Size(964, 39);
            this.Instrument4ControltoolStrip.TabIndex = 3;
            this.Instrument4ControltoolStrip.Text = "toolStrip5";
            // 
            // Instrument4toolStripLabel
            // 
            this.Instrument4toolStripLabel.AutoSize = false;
            this.Instrument4toolStripLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument4toolStripLabel.Name = "Instrument4toolStripLabel";
            this.Instrument4toolStripLabel.Size = new System.Drawing.Size(43, 36);
            this.Instrument4toolStripLabel.Text = "4 (000)";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 39);
            // 
            // Instrument4StarttoolStripButton
            // 
            this.Instrument4StarttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument4StarttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument4StarttoolStripButton.Image")));
            this.Instrument4StarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument4StarttoolStripButton.Name = "Instrument4StarttoolStripButton";
            this.Instrument4StarttoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument4StarttoolStripButton.Text = "StartButton";
            this.Instrument4StarttoolStripButton.Click += new System.EventHandler(this.Instrument4StarttoolStripButton_Click);
            // 
            // Instrument4StoptoolStripButton
            // 
            this.Instrument4StoptoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument4StoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument4StoptoolStripButton.Image")));
            this.Instrument4StoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument4StoptoolStripButton.Name = "Instrument4StoptoolStripButton";
            this.Instrument4StoptoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument4StoptoolStripButton.Text = "StopButton";
            this.Instrument4StoptoolStripButton.Click += new System.EventHandler(this.Instrument4StoptoolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // StatustoolStripLabel4
            // 
            this.StatustoolStripLabel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StatustoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatustoolStripLabel4.ForeColor = System.Drawing.Color.Black;
            this.StatustoolStripLabel4.Name = "StatustoolStripLabel4";
            this.StatustoolStripLabel4.Size = new System.Drawing.Size(42, 36);
            this.StatustoolStripLabel4.Text = "Status :";
            // 
            // ScanStatustoolStripLabel4
            // 
            this.ScanStatustoolStripLabel4.AutoSize = false;
            this.ScanStatustoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStatustoolStripLabel4.ForeColor = System.Drawing.Color.Blue;
            this.ScanStatustoolStripLabel4.Name = "ScanStatustoolStripLabel4";
            this.ScanStatustoolStripLabel4.Size = new System.Drawing.Size(57, 36);
            this.ScanStatustoolStripLabel4.Text = "Wait Start";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanCounttoolStripLabel4
            // 
            this.ScanCounttoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanCounttoolStripLabel4.ForeColor = System.Drawing.Color.Black;
            this.ScanCounttoolStripLabel4.Name = "ScanCounttoolStripLabel4";
            this.ScanCounttoolStripLabel4.Size = new System.Drawing.Size(69, 36);
            this.ScanCounttoolStripLabel4.Text = "Scan Count :";
            // 
            // ScanSweepCounttoolStripLabel4
            // 
            this.ScanSweepCounttoolStripLabel4.AutoSize = false;
            this.ScanSweepCounttoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanSweepCounttoolStripLabel4.ForeColor = System.Drawing.Color.Blue;
            this.ScanSweepCounttoolStripLabel4.Name = "ScanSweepCounttoolStripLabel4";
            this.ScanSweepCounttoolStripLabel4.Size = new System.Drawing.Size(60, 36);
            this.ScanSweepCounttoolStripLabel4.Text = "0";
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanStarttoolStripLabel4
            // 
            this.ScanStarttoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStarttoolStripLabel4.Name = "ScanStarttoolStripLabel4";
            this.ScanStarttoolStripLabel4.Size = new System.Drawing.Size(65, 36);
            this.ScanStarttoolStripLabel4.Text = "Scan Start : ";
            // 
            // ScanStartMethodtoolStripLabel4
            // 
            this.ScanStartMethodtoolStripLabel4.AutoSize = false;
            this.ScanStartMethodtoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStartMethodtoolStripLabel4.ForeColor = System.Drawing.Color.Blue;
            this.ScanStartMethodtoolStripLabel4.Name = "ScanStartMethodtoolStripLabel4";
            this.ScanStartMethodtoolStripLabel4.Size = new System.Drawing.Size(155, 36);
            this.ScanStartMethodtoolStripLabel4.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // ScanEndtoolStripLabel4
            // 
            this.ScanEndtoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndtoolStripLabel4.Name = "ScanEndtoolStripLabel4";
            this.ScanEndtoolStripLabel4.Size = new System.Drawing.Size(60, 36);
            this.ScanEndtoolStripLabel4.Text = "Scan End :";
            // 
            // ScanEndMethodtoolStripLabel4
            // 
            this.ScanEndMethodtoolStripLabel4.AutoSize = false;
            this.ScanEndMethodtoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndMethodtoolStripLabel4.ForeColor = System.Drawing.Color.Blue;
            this.ScanEndMethodtoolStripLabel4.Name = "ScanEndMethodtoolStripLabel4";
            this.ScanEndMethodtoolStripLabel4.Size = new System.Drawing.Size(155, 36);
            this.ScanEndMethodtoolStripLabel4.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 39);
            // 
            // IntervaltoolStripLabel4
            // 
            this.IntervaltoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IntervaltoolStripLabel4.Name = "IntervaltoolStripLabel4";
            this.IntervaltoolStripLabel4.Size = new System.Drawing.Size(52, 36);
            this.IntervaltoolStripLabel4.Text = "Interval : ";
            // 
            // ScanIntervaltoolStripLabel4
            // 
            this.ScanIntervaltoolStripLabel4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanIntervaltoolStripLabel4.ForeColor = System.Drawing.Color.Blue;
            this.ScanIntervaltoolStripLabel4.Name = "ScanIntervaltoolStripLabel4";
            this.ScanIntervaltoolStripLabel4.Size = new System.Drawing.Size(104, 36);
            this.ScanIntervaltoolStripLabel4.Text = "00 h 00 m 00 s 000 f";
            // 
            // Instrument3ControltoolStrip
            // 
            this.Instrument3ControltoolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Instrument3ControltoolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument3ControltoolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.Instrument3ControltoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Instrument3toolStripLabel,
            this.toolStripSeparator20,
            this.Instrument3StarttoolStripButton,
            this.Instrument3StoptoolStripButton,
            this.toolStripSeparator3,
            this.StatustoolStripLabel3,
            this.ScanStatustoolStripLabel3,
            this.toolStripSeparator11,
            this.ScanCounttoolStripLabel3,
            this.ScanSweepCounttoolStripLabel3,
            this.toolStripSeparator12,
            this.ScanStarttoolStripLabel3,
            this.ScanStartMethodtoolStripLabel3,
            this.ScanEndtoolStripLabel3,
            this.ScanEndMethodtoolStripLabel3,
            this.toolStripSeparator13,
            this.IntervaltoolStripLabel3,
            this.ScanIntervaltoolStripLabel3});
            this.Instrument3ControltoolStrip.Location = new System.Drawing.Point(0, 78);
            this.Instrument3ControltoolStrip.Name = "Instrument3ControltoolStrip";
            this.Instrument3ControltoolStrip.Size = new System.Drawing.Size(964, 39);
            this.Instrument3ControltoolStrip.TabIndex = 2;
            this.Instrument3ControltoolStrip.Text = "toolStrip4";
            // 
            // Instrument3toolStripLabel
            // 
            this.Instrument3toolStripLabel.AutoSize = false;
            this.Instrument3toolStripLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument3toolStripLabel.Name = "Instrument3toolStripLabel";
            this.Instrument3toolStripLabel.Size = new System.Drawing.Size(43, 36);
            this.Instrument3toolStripLabel.Text = "3 (000)";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 39);
            // 
            // Instrument3StarttoolStripButton
            // 
            this.Instrument3StarttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument3StarttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument3StarttoolStripButton.Image")));
            this.Instrument3StarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument3StarttoolStripButton.Name = "Instrument3StarttoolStripButton";
            this.Instrument3StarttoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument3StarttoolStripButton.Text = "StartButton";
            this.Instrument3StarttoolStripButton.Click += new System.EventHandler(this.Instrument3StarttoolStripButton_Click);
            // 
            // Instrument3StoptoolStripButton
            // 
            this.Instrument3StoptoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument3StoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument3StoptoolStripButton.Image")));
            this.Instrument3StoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument3StoptoolStripButton.Name = "Instrument3StoptoolStripButton";
            this.Instrument3StoptoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument3StoptoolStripButton.Text = "StopButton";
            this.Instrument3StoptoolStripButton.Click += new System.EventHandler(this.Instrument3StoptoolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // StatustoolStripLabel3
            // 
            this.StatustoolStripLabel3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StatustoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatustoolStripLabel3.ForeColor = System.Drawing.Color.Black;
            this.StatustoolStripLabel3.Name = "StatustoolStripLabel3";
            this.StatustoolStripLabel3.Size = new System.Drawing.Size(42, 36);
            this.StatustoolStripLabel3.Text = "Status :";
            // 
            // ScanStatustoolStripLabel3
            // 
            this.ScanStatustoolStripLabel3.AutoSize = false;
            this.ScanStatustoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStatustoolStripLabel3.ForeColor = System.Drawing.Color.Blue;
            this.ScanStatustoolStripLabel3.Name = "ScanStatustoolStripLabel3";
            this.ScanStatustoolStripLabel3.Size = new System.Drawing.Size(57, 36);
            this.ScanStatustoolStripLabel3.Text = "Wait Start";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanCounttoolStripLabel3
            // 
            this.ScanCounttoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanCounttoolStripLabel3.ForeColor = System.Drawing.Color.Black;
            this.ScanCounttoolStripLabel3.Name = "ScanCounttoolStripLabel3";
            this.ScanCounttoolStripLabel3.Size = new System.Drawing.Size(69, 36);
            this.ScanCounttoolStripLabel3.Text = "Scan Count :";
            // 
            // ScanSweepCounttoolStripLabel3
            // 
            this.ScanSweepCounttoolStripLabel3.AutoSize = false;
            this.ScanSweepCounttoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanSweepCounttoolStripLabel3.ForeColor = System.Drawing.Color.Blue;
            this.ScanSweepCounttoolStripLabel3.Name = "ScanSweepCounttoolStripLabel3";
            this.ScanSweepCounttoolStripLabel3.Size = new System.Drawing.Size(60, 36);
            this.ScanSweepCounttoolStripLabel3.Text = "0";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanStarttoolStripLabel3
            // 
            this.ScanStarttoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStarttoolStripLabel3.Name = "ScanStarttoolStripLabel3";
            this.ScanStarttoolStripLabel3.Size = new System.Drawing.Size(65, 36);
            this.ScanStarttoolStripLabel3.Text = "Scan Start : ";
            // 
            // ScanStartMethodtoolStripLabel3
            // 
            this.ScanStartMethodtoolStripLabel3.AutoSize = false;
            this.ScanStartMethodtoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStartMethodtoolStripLabel3.ForeColor = System.Drawing.Color.Blue;
            this.ScanStartMethodtoolStripLabel3.Name = "ScanStartMethodtoolStripLabel3";
            this.ScanStartMethodtoolStripLabel3.Size = new System.Drawing.Size(155, 36);
            this.ScanStartMethodtoolStripLabel3.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // ScanEndtoolStripLabel3
            // 
            this.ScanEndtoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndtoolStripLabel3.Name = "ScanEndtoolStripLabel3";
            this.ScanEndtoolStripLabel3.Size = new System.Drawing.Size(60, 36);
            this.ScanEndtoolStripLabel3.Text = "Scan End :";
            // 
            // ScanEndMethodtoolStripLabel3
            // 
            this.ScanEndMethodtoolStripLabel3.AutoSize = false;
            this.ScanEndMethodtoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndMethodtoolStripLabel3.ForeColor = System.Drawing.Color.Blue;
            this.ScanEndMethodtoolStripLabel3.Name = "ScanEndMethodtoolStripLabel3";
            this.ScanEndMethodtoolStripLabel3.Size = new System.Drawing.Size(155, 36);
            this.ScanEndMethodtoolStripLabel3.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 39);
            // 
            // IntervaltoolStripLabel3
            // 
            this.IntervaltoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IntervaltoolStripLabel3.Name = "IntervaltoolStripLabel3";
            this.IntervaltoolStripLabel3.Size = new System.Drawing.Size(52, 36);
            this.IntervaltoolStripLabel3.Text = "Interval : ";
            // 
            // ScanIntervaltoolStripLabel3
            // 
            this.ScanIntervaltoolStripLabel3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanIntervaltoolStripLabel3.ForeColor = System.Drawing.Color.Blue;
            this.ScanIntervaltoolStripLabel3.Name = "ScanIntervaltoolStripLabel3";
            this.ScanIntervaltoolStripLabel3.Size = new System.Drawing.Size(104, 36);
            this.ScanIntervaltoolStripLabel3.Text = "00 h 00 m 00 s 000 f";
            // 
            // Instrument2ControltoolStrip
            // 
            this.Instrument2ControltoolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Instrument2ControltoolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument2ControltoolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.Instrument2ControltoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Instrument2toolStripLabel,
            this.toolStripSeparator19,
            this.Instrument2StarttoolStripButton,
            this.Instrument2StoptoolStripButton,
            this.toolStripSeparator2,
            this.StatustoolStripLabel2,
            this.ScanStatustoolStripLabel2,
            this.toolStripSeparator8,
            this.ScanCounttoolStripLabel2,
            this.ScanSweepCounttoolStripLabel2,
            this.toolStripSeparator9,
            this.ScanStarttoolStripLabel2,
            this.ScanStartMethodtoolStripLabel2,
            this.ScanEndtoolStripLabel2,
            this.ScanEndMethodtoolStripLabel2,
            this.toolStripSeparator10,
            this.IntervaltoolStripLabel2,
            this.ScanIntervaltoolStripLabel2});
            this.Instrument2ControltoolStrip.Location = new System.Drawing.Point(0, 39);
            this.Instrument2ControltoolStrip.Name = "Instrument2ControltoolStrip";
            this.Instrument2ControltoolStrip.Size = new System.Drawing.Size(964, 39);
            this.Instrument2ControltoolStrip.TabIndex = 1;
            this.Instrument2ControltoolStrip.Text = "toolStrip3";
            // 
            // Instrument2toolStripLabel
            // 
            this.Instrument2toolStripLabel.AutoSize = false;
            this.Instrument2toolStripLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument2toolStripLabel.Name = "Instrument2toolStripLabel";
            this.Instrument2toolStripLabel.Size = new System.Drawing.Size(43, 36);
            this.Instrument2toolStripLabel.Text = "2 (000)";
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 39);
            // 
            // Instrument2StarttoolStripButton
            // 
            this.Instrument2StarttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument2StarttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument2StarttoolStripButton.Image")));
            this.Instrument2StarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument2StarttoolStripButton.Name = "Instrument2StarttoolStripButton";
            this.Instrument2StarttoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument2StarttoolStripButton.Text = "StartButton";
            this.Instrument2StarttoolStripButton.Click += new System.EventHandler(this.Instrument2StarttoolStripButton_Click);
            // 
            // Instrument2StoptoolStripButton
            // 
            this.Instrument2StoptoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument2StoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument2StoptoolStripButton.Image")));
            this.Instrument2StoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument2StoptoolStripButton.Name = "Instrument2StoptoolStripButton";
            this.Instrument2StoptoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument2StoptoolStripButton.Text = "StopButton";
            this.Instrument2StoptoolStripButton.Click += new System.EventHandler(this.Instrument2StoptoolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // StatustoolStripLabel2
            // 
            this.StatustoolStripLabel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StatustoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatustoolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.StatustoolStripLabel2.Name = "StatustoolStripLabel2";
            this.StatustoolStripLabel2.Size = new System.Drawing.Size(42, 36);
            this.StatustoolStripLabel2.Text = "Status :";
            // 
            // ScanStatustoolStripLabel2
            // 
            this.ScanStatustoolStripLabel2.AutoSize = false;
            this.ScanStatustoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStatustoolStripLabel2.ForeColor = System.Drawing.Color.Blue;
            this.ScanStatustoolStripLabel2.Name = "ScanStatustoolStripLabel2";
            this.ScanStatustoolStripLabel2.Size = new System.Drawing.Size(57, 36);
            this.ScanStatustoolStripLabel2.Text = "Wait Start";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanCounttoolStripLabel2
            // 
            this.ScanCounttoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanCounttoolStripLabel2.ForeColor = System.Drawing.Color.Black;
            this.ScanCounttoolStripLabel2.Name = "ScanCounttoolStripLabel2";
            this.ScanCounttoolStripLabel2.Size = new System.Drawing.Size(69, 36);
            this.ScanCounttoolStripLabel2.Text = "Scan Count :";
            // 
            // ScanSweepCounttoolStripLabel2
            // 
            this.ScanSweepCounttoolStripLabel2.AutoSize = false;
            this.ScanSweepCounttoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanSweepCounttoolStripLabel2.ForeColor = System.Drawing.Color.Blue;
            this.ScanSweepCounttoolStripLabel2.Name = "ScanSweepCounttoolStripLabel2";
            this.ScanSweepCounttoolStripLabel2.Size = new System.Drawing.Size(60, 36);
            this.ScanSweepCounttoolStripLabel2.Text = "0";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanStarttoolStripLabel2
            // 
            this.ScanStarttoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStarttoolStripLabel2.Name = "ScanStarttoolStripLabel2";
            this.ScanStarttoolStripLabel2.Size = new System.Drawing.Size(65, 36);
            this.ScanStarttoolStripLabel2.Text = "Scan Start : ";
            // 
            // ScanStartMethodtoolStripLabel2
            // 
            this.ScanStartMethodtoolStripLabel2.AutoSize = false;
            this.ScanStartMethodtoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStartMethodtoolStripLabel2.ForeColor = System.Drawing.Color.Blue;
            this.ScanStartMethodtoolStripLabel2.Name = "ScanStartMethodtoolStripLabel2";
            this.ScanStartMethodtoolStripLabel2.Size = new System.Drawing.Size(155, 36);
            this.ScanStartMethodtoolStripLabel2.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // ScanEndtoolStripLabel2
            // 
            this.ScanEndtoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndtoolStripLabel2.Name = "ScanEndtoolStripLabel2";
            this.ScanEndtoolStripLabel2.Size = new System.Drawing.Size(60, 36);
            this.ScanEndtoolStripLabel2.Text = "Scan End :";
            // 
            // ScanEndMethodtoolStripLabel2
            // 
            this.ScanEndMethodtoolStripLabel2.AutoSize = false;
            this.ScanEndMethodtoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndMethodtoolStripLabel2.ForeColor = System.Drawing.Color.Blue;
            this.ScanEndMethodtoolStripLabel2.Name = "ScanEndMethodtoolStripLabel2";
            this.ScanEndMethodtoolStripLabel2.Size = new System.Drawing.Size(155, 36);
            this.ScanEndMethodtoolStripLabel2.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            // 
            // IntervaltoolStripLabel2
            // 
            this.IntervaltoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IntervaltoolStripLabel2.Name = "IntervaltoolStripLabel2";
            this.IntervaltoolStripLabel2.Size = new System.Drawing.Size(52, 36);
            this.IntervaltoolStripLabel2.Text = "Interval : ";
            // 
            // ScanIntervaltoolStripLabel2
            // 
            this.ScanIntervaltoolStripLabel2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanIntervaltoolStripLabel2.ForeColor = System.Drawing.Color.Blue;
            this.ScanIntervaltoolStripLabel2.Name = "ScanIntervaltoolStripLabel2";
            this.ScanIntervaltoolStripLabel2.Size = new System.Drawing.Size(104, 36);
            this.ScanIntervaltoolStripLabel2.Text = "00 h 00 m 00 s 000 f";
            // 
            // Instrument1ControltoolStrip
            // 
            this.Instrument1ControltoolStrip.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Instrument1ControltoolStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument1ControltoolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.Instrument1ControltoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Instrument1toolStripLabel,
            this.toolStripSeparator18,
            this.Instrument1StarttoolStripButton,
            this.Instrument1StoptoolStripButton,
            this.toolStripSeparator1,
            this.StatustoolStripLabel1,
            this.ScanStatustoolStripLabel1,
            this.toolStripSeparator5,
            this.ScanCounttoolStripLabel1,
            this.ScanSweepCounttoolStripLabel1,
            this.toolStripSeparator6,
            this.ScanStarttoolStripLabel1,
            this.ScanStartMethodtoolStripLabel1,
            this.ScanEndtoolStripLabel1,
            this.ScanEndMethodtoolStripLabel1,
            this.toolStripSeparator7,
            this.IntervaltoolStripLabel1,
            this.ScanIntervaltoolStripLabel1});
            this.Instrument1ControltoolStrip.Location = new System.Drawing.Point(0, 0);
            this.Instrument1ControltoolStrip.Name = "Instrument1ControltoolStrip";
            this.Instrument1ControltoolStrip.Size = new System.Drawing.Size(964, 39);
            this.Instrument1ControltoolStrip.TabIndex = 0;
            this.Instrument1ControltoolStrip.Text = "toolStrip2";
            // 
            // Instrument1toolStripLabel
            // 
            this.Instrument1toolStripLabel.AutoSize = false;
            this.Instrument1toolStripLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Instrument1toolStripLabel.Name = "Instrument1toolStripLabel";
            this.Instrument1toolStripLabel.Size = new System.Drawing.Size(43, 36);
            this.Instrument1toolStripLabel.Text = "1 (000)";
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 39);
            // 
            // Instrument1StarttoolStripButton
            // 
            this.Instrument1StarttoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument1StarttoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument1StarttoolStripButton.Image")));
            this.Instrument1StarttoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument1StarttoolStripButton.Name = "Instrument1StarttoolStripButton";
            this.Instrument1StarttoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument1StarttoolStripButton.Text = "StartButton";
            this.Instrument1StarttoolStripButton.Click += new System.EventHandler(this.Instrument1StarttoolStripButton_Click);
            // 
            // Instrument1StoptoolStripButton
            // 
            this.Instrument1StoptoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Instrument1StoptoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Instrument1StoptoolStripButton.Image")));
            this.Instrument1StoptoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Instrument1StoptoolStripButton.Name = "Instrument1StoptoolStripButton";
            this.Instrument1StoptoolStripButton.Size = new System.Drawing.Size(28, 36);
            this.Instrument1StoptoolStripButton.Text = "StopButton";
            this.Instrument1StoptoolStripButton.Click += new System.EventHandler(this.Instrument1StoptoolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // StatustoolStripLabel1
            // 
            this.StatustoolStripLabel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.StatustoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatustoolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.StatustoolStripLabel1.Name = "StatustoolStripLabel1";
            this.StatustoolStripLabel1.Size = new System.Drawing.Size(42, 36);
            this.StatustoolStripLabel1.Text = "Status :";
            // 
            // ScanStatustoolStripLabel1
            // 
            this.ScanStatustoolStripLabel1.AutoSize = false;
            this.ScanStatustoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStatustoolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.ScanStatustoolStripLabel1.Name = "ScanStatustoolStripLabel1";
            this.ScanStatustoolStripLabel1.Size = new System.Drawing.Size(57, 36);
            this.ScanStatustoolStripLabel1.Text = "Wait Start";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanCounttoolStripLabel1
            // 
            this.ScanCounttoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanCounttoolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.ScanCounttoolStripLabel1.Name = "ScanCounttoolStripLabel1";
            this.ScanCounttoolStripLabel1.Size = new System.Drawing.Size(69, 36);
            this.ScanCounttoolStripLabel1.Text = "Scan Count :";
            // 
            // ScanSweepCounttoolStripLabel1
            // 
            this.ScanSweepCounttoolStripLabel1.AutoSize = false;
            this.ScanSweepCounttoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanSweepCounttoolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.ScanSweepCounttoolStripLabel1.Name = "ScanSweepCounttoolStripLabel1";
            this.ScanSweepCounttoolStripLabel1.Size = new System.Drawing.Size(60, 36);
            this.ScanSweepCounttoolStripLabel1.Text = "0";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // ScanStarttoolStripLabel1
            // 
            this.ScanStarttoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStarttoolStripLabel1.Name = "ScanStarttoolStripLabel1";
            this.ScanStarttoolStripLabel1.Size = new System.Drawing.Size(65, 36);
            this.ScanStarttoolStripLabel1.Text = "Scan Start : ";
            // 
            // ScanStartMethodtoolStripLabel1
            // 
            this.ScanStartMethodtoolStripLabel1.AutoSize = false;
            this.ScanStartMethodtoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanStartMethodtoolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.ScanStartMethodtoolStripLabel1.Name = "ScanStartMethodtoolStripLabel1";
            this.ScanStartMethodtoolStripLabel1.Size = new System.Drawing.Size(155, 36);
            this.ScanStartMethodtoolStripLabel1.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // ScanEndtoolStripLabel1
            // 
            this.ScanEndtoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndtoolStripLabel1.Name = "ScanEndtoolStripLabel1";
            this.ScanEndtoolStripLabel1.Size = new System.Drawing.Size(60, 36);
            this.ScanEndtoolStripLabel1.Text = "Scan End :";
            // 
            // ScanEndMethodtoolStripLabel1
            // 
            this.ScanEndMethodtoolStripLabel1.AutoSize = false;
            this.ScanEndMethodtoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanEndMethodtoolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.ScanEndMethodtoolStripLabel1.Name = "ScanEndMethodtoolStripLabel1";
            this.ScanEndMethodtoolStripLabel1.Size = new System.Drawing.Size(155, 36);
            this.ScanEndMethodtoolStripLabel1.Text = "At Time (2022/02/17 10:54:02)";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // IntervaltoolStripLabel1
            // 
            this.IntervaltoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IntervaltoolStripLabel1.Name = "IntervaltoolStripLabel1";
            this.IntervaltoolStripLabel1.Size = new System.Drawing.Size(52, 36);
            this.IntervaltoolStripLabel1.Text = "Interval : ";
            // 
            // ScanIntervaltoolStripLabel1
            // 
            this.ScanIntervaltoolStripLabel1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanIntervaltoolStripLabel1.ForeColor = System.Drawing.Color.Blue;
            this.ScanIntervaltoolStripLabel1.Name = "ScanIntervaltoolStripLabel1";
            this.ScanIntervaltoolStripLabel1.Size = new System.Drawing.Size(104, 36);
            this.ScanIntervaltoolStripLabel1.Text = "00 h 00 m 00 s 000 f";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MultiControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 202);
            this.Controls.Add(this.MultiControlPanel);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "MultiControl";
            this.Text = "MultiControl";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MultiControl_FormClosed);
            this.Load += new System.EventHandler(this.MultiControl_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MultiControl_MouseMove);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.MultiControlPanel.ResumeLayout(false);
            this.MultiControlPanel.PerformLayout();
            this.Instrument4ControltoolStrip.ResumeLayout(false);
            this.Instrument4ControltoolStrip.PerformLayout();
            this.Instrument3ControltoolStrip.ResumeLayout(false);
            this.Instrument3ControltoolStrip.PerformLayout();
            this.Instrument2ControltoolStrip.ResumeLayout(false);
            this.Instrument2ControltoolStrip.PerformLayout();
            this.Instrument1ControltoolStrip.ResumeLayout(false);
            this.Instrument1ControltoolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel MultiControlPanel;
        private System.Windows.Forms.ToolStrip Instrument1ControltoolStrip;
        private System.Windows.Forms.ToolStripButton InstrumentAllStarttoolStripButton;
        private System.Windows.Forms.ToolStrip Instrument3ControltoolStrip;
        private System.Windows.Forms.ToolStripButton Instrument3StarttoolStripButton;
        private System.Windows.Forms.ToolStrip Instrument2ControltoolStrip;
        private System.Windows.Forms.ToolStripButton Instrument2StarttoolStripButton;
        private System.Windows.Forms.ToolStripButton Instrument1StarttoolStripButton;
        private System.Windows.Forms.ToolStripButton InstrumentAllStoptoolStripButton;
        private System.Windows.Forms.ToolStripButton Instrument3StoptoolStripButton;
        private System.Windows.Forms.ToolStripButton Instrument2StoptoolStripButton;
        private System.Windows.Forms.ToolStripButton Instrument1StoptoolStripButton;
        private System.Windows.Forms.ToolStrip Instrument4ControltoolStrip;
        private System.Windows.Forms.ToolStripButton Instrument4StarttoolStripButton;
        private System.Windows.Forms.ToolStripButton Instrument4StoptoolStripButton;
        private System.Windows.Forms.ToolStripLabel AllInstrumenttoolStripLabel;
        private System.Windows.Forms.ToolStripLabel Instrument3toolStripLabel;
        private System.Windows.Forms.ToolStripLabel Instrument2toolStripLabel;
        private System.Windows.Forms.ToolStripLabel Instrument1toolStripLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel StatustoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel ScanStatustoolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel ScanCounttoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel ScanSweepCounttoolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel ScanStarttoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel ScanStartMethodtoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel ScanEndtoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel ScanEndMethodtoolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel IntervaltoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel Instrument4toolStripLabel;
        private System.Windows.Forms.ToolStripLabel ScanIntervaltoolStripLabel1;
        private System.Windows.Forms.ToolStripLabel StatustoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanStatustoolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripLabel ScanCounttoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanSweepCounttoolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripLabel ScanStarttoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanStartMethodtoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanEndtoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanEndMethodtoolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripLabel IntervaltoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel ScanIntervaltoolStripLabel4;
        private System.Windows.Forms.ToolStripLabel StatustoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanStatustoolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripLabel ScanCounttoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanSweepCounttoolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripLabel ScanStarttoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanStartMethodtoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanEndtoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanEndMethodtoolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripLabel IntervaltoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel ScanIntervaltoolStripLabel3;
        private System.Windows.Forms.ToolStripLabel StatustoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanStatustoolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel ScanCounttoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanSweepCounttoolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel ScanStarttoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanStartMethodtoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanEndtoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanEndMethodtoolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel IntervaltoolStripLabel2;
        private System.Windows.Forms.ToolStripLabel ScanIntervaltoolStripLabel2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        private System.Windows.Forms.ToolStripLabel TopLeveltoolStripLabel;
        private System.Windows.Forms.ToolStripComboBox TopLeveltoolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripButton MoreInfotoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
    }
}
