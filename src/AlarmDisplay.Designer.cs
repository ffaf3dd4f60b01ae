namespace DAQ_Data_Logger
{
    partial class AlarmDisplay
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
            this.components = new System.ComponentModel.Container();
            this.DisplayPictureBox = new System.Windows.Forms.PictureBox();
            this.ChannelComboBox = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.MeasureValueLabel = new System.Windows.Forms.Label();
            this.AlarmValueLabel = new System.Windows.Forms.Label();
            this.InstrumentComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DisplayPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // DisplayPictureBox
            // 
            this.DisplayPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplayPictureBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DisplayPictureBox.Location = new System.Drawing.Point(30, 52);
            this.DisplayPictureBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DisplayPictureBox.Name = "DisplayPictureBox";
            this.DisplayPictureBox.Size = new System.Drawing.Size(131, 129);
            this.DisplayPictureBox.TabIndex = 0;
            this.DisplayPictureBox.TabStop = false;
            this.DisplayPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // ChannelComboBox
            // 
            this.ChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelComboBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelComboBox.FormattingEnabled = true;
            this.ChannelComboBox.Location = new System.Drawing.Point(40, 13);
            this.ChannelComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ChannelComboBox.Name = "ChannelComboBox";
            this.ChannelComboBox.Size = new System.Drawing.Size(45, 23);
            this.ChannelComboBox.TabIndex = 1;
            this.ChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.ChannelComboBox_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MeasureValueLabel
            // 
            this.MeasureValueLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeasureValueLabel.Location = new System.Drawing.Point(91, 1);
            this.MeasureValueLabel.Name = "MeasureValueLabel";
            this.MeasureValueLabel.Size = new System.Drawing.Size(100, 21);
            this.MeasureValueLabel.TabIndex = 2;
            this.MeasureValueLabel.Text = "0.12345678";
            this.MeasureValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AlarmValueLabel
            // 
            this.AlarmValueLabel.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlarmValueLabel.ForeColor = System.Drawing.Color.Red;
            this.AlarmValueLabel.Location = new System.Drawing.Point(91, 22);
            this.AlarmValueLabel.Name = "AlarmValueLabel";
            this.AlarmValueLabel.Size = new System.Drawing.Size(100, 21);
            this.AlarmValueLabel.TabIndex = 3;
            this.AlarmValueLabel.Text = "0.12345678";
            this.AlarmValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InstrumentComboBox
            // 
            this.InstrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstrumentComboBox.FormattingEnabled = true;
            this.InstrumentComboBox.Location = new System.Drawing.Point(2, 13);
            this.InstrumentComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstrumentComboBox.Name = "InstrumentComboBox";
            this.InstrumentComboBox.Size = new System.Drawing.Size(32, 23);
            this.InstrumentComboBox.TabIndex = 4;
            this.InstrumentComboBox.SelectedIndexChanged += new System.EventHandler(this.InstrumentComboBox_SelectedIndexChanged);
            // 
            // AlarmDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 191);
            this.Controls.Add(this.InstrumentComboBox);
            this.Controls.Add(this.AlarmValueLabel);
            this.Controls.Add(this.MeasureValueLabel);
            this.Controls.Add(this.ChannelComboBox);
            this.Controls.Add(this.DisplayPictureBox);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmDisplay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.AlarmDisplay_Load);
            this.SizeChanged += new System.EventHandler(this.AlarmDisplay_SizeChanged);
            this.Move += new System.EventHandler(this.AlarmDisplay_Move);
            ((System.ComponentModel.ISupportInitialize)(this.DisplayPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox DisplayPictureBox;
        private System.Windows.Forms.ComboBox ChannelComboBox;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label MeasureValueLabel;
        private System.Windows.Forms.Label AlarmValueLabel;
        private System.Windows.Forms.ComboBox InstrumentComboBox;
    }
}
