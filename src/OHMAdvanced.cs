/*
 * A modal dialog for the advanced settings of one scan channel: the channel delay (Auto, or a
 * typed time in seconds), auto zero, and averaging (enable, count, method and window). On Load it
 * caches Global.ScanMeasureMoreInstrumentIndex and uses ScanMeasureMoreSlotIndex and
 * ScanMeasureMoreRowIndex at that index to pick one entry of ScanSlot1, ScanSlot2 or
 * ScanSlot3ChannelParameter. It localizes texts and fonts from Global.Languare, then copies that
 * entry into the controls. OK copies the controls back into the same entry. The caller must set
 * those global indices before showing the dialog, because Load reads them and every later handler
 * depends on the cached index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.VisaNS;

namespace DAQ_Data_Logger
{
	/// <summary>
	/// Only the OK path writes to the globals; Cancel, Restore Defaults and the delay text box
	/// checks change nothing but the controls.
	/// </summary>
	public class OHMAdvanced : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null here because InitializeComponent creates no container, which is why Dispose
		/// checks for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its DialogResult is Cancel and it has no Click handler, so it closes the dialog and
		/// leaves the channel entry exactly as it was.
		/// </summary>
		private System.Windows.Forms.Button CancelButton;
		/// <summary>
		/// Its DialogResult is OK, so OkButton_Click runs first and the dialog then closes with
		/// DialogResult.OK.
		/// </summary>
		private System.Windows.Forms.Button OkButton;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Holds the delay in seconds as typed text. It is hidden while the mode is Auto, and OK
		/// stores its text verbatim as TrigDelayStr.
		/// </summary>
		private System.Windows.Forms.TextBox DelayTimeTextBox;
		/// <summary>
		/// Index 0 is "Auto" and index 1 is "Time". The mode is stored as TrigDelayAuto (index 0
		/// means true).
		/// </summary>
		private System.Windows.Forms.ComboBox DelayTimeModeComboBox;
		private System.Windows.Forms.Button DefaultButton;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton AutoZeroOffRadioButton;
		private System.Windows.Forms.RadioButton AutoZeroOnRadioButton;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// Minimum is 2 and the NumericUpDown default Maximum of 100 applies. Setting Value outside
		/// that range throws, so a stored AverageCount must lie in 2 to 100 for Load to succeed.
		/// </summary>
		private System.Windows.Forms.NumericUpDown AverageCountNumericUpDown;
		/// <summary>
		/// Its SelectedIndex is stored directly as AverageWindow: 0 = 0.01%, 1 = 0.1%, 2 = 1%, 3 =
		/// 10%, 4 = NONE.
		/// </summary>
		private System.Windows.Forms.ComboBox AverageWindowComboBox;
		private System.Windows.Forms.Label AverageWindowsLabel;
		/// <summary>
		/// Its SelectedIndex is stored directly as AverageMethod: 0 = Measure, 1 = Range.
		/// </summary>
		private System.Windows.Forms.ComboBox AverageMethodComboBox;
		private System.Windows.Forms.Label AverageMethodLabel;
		private System.Windows.Forms.Label AverageCountLabel;
		private System.Windows.Forms.CheckBox AverageEnableCheckBox;
		/// <summary>
		/// The instrument index cached in Load. OkButton_Click and DelayTimeTextBox_Leave use it to
		/// index every global array, so neither may run before Load.
		/// </summary>
		private int index;

        /// <summary>
        /// Disposes the optional component container only on an explicit dispose, then always lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, where managed objects must
            // not be touched.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both cases so the form's own resources and child controls are released.
            base.Dispose(disposing);
        }

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DelayTimeTextBox = new System.Windows.Forms.TextBox();
            this.DelayTimeModeComboBox = new System.Windows.Forms.ComboBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AutoZeroOffRadioButton = new System.Windows.Forms.RadioButton();
            this.AutoZeroOnRadioButton = new System.Windows.Forms.RadioButton();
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
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(244, 295);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 9;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(163, 295);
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
            this.groupBox4.Controls.Add(this.groupBox3);
            this.groupBox4.Location = new System.Drawing.Point(9, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(310, 277);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "2W_4W OHM Setting";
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
            this.DefaultButton.Location = new System.Drawing.Point(182, 239);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(122, 32);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AutoZeroOffRadioButton);
            this.groupBox3.Controls.Add(this.AutoZeroOnRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(7, 89);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 60);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Auto Zero";
            // 
            // AutoZeroOffRadioButton
            // 
            this.AutoZeroOffRadioButton.Location = new System.Drawing.Point(106, 22);
            this.AutoZeroOffRadioButton.Name = "AutoZeroOffRadioButton";
            this.AutoZeroOffRadioButton.Size = new System.Drawing.Size(42, 20);
            this.AutoZeroOffRadioButton.TabIndex = 1;
            this.AutoZeroOffRadioButton.TabStop = true;
            this.AutoZeroOffRadioButton.Text = "Off";
            this.AutoZeroOffRadioButton.UseVisualStyleBackColor = true;
            // 
            // AutoZeroOnRadioButton
            // 
            this.AutoZeroOnRadioButton.Location = new System.Drawing.Point(7, 22);
            this.AutoZeroOnRadioButton.Name = "AutoZeroOnRadioButton";
            this.AutoZeroOnRadioButton.Size = new System.Drawing.Size(43, 20);
            this.AutoZeroOnRadioButton.TabIndex = 0;
            this.AutoZeroOnRadioButton.TabStop = true;
            this.AutoZeroOnRadioButton.Text = "On";
            this.AutoZeroOnRadioButton.UseVisualStyleBackColor = true;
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
            this.groupBox5.Location = new System.Drawing.Point(7, 155);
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
            // OHMAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 332);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OHMAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Parameter - XXX";
            this.Load += new System.EventHandler(this.OHMAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AverageCountNumericUpDown)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only builds the controls. No global state is read until Load, so the indices may be set
		/// at any time before ShowDialog.
		/// </summary>
		public OHMAdvanced()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Resets only the controls. The channel entry in the globals is unchanged until OK is
		/// pressed, and Cancel after this discards the defaults.
		/// </summary>
		private void DefaultButton_Click(object sender, System.EventArgs e)
		{
			// Selecting "Auto" raises SelectedIndexChanged, which hides the delay text box.
			DelayTimeModeComboBox.SelectedIndex = 0;
			AutoZeroOnRadioButton.Checked = true;
			DelayTimeTextBox.Text = "0.0002";
			AverageEnableCheckBox.Checked = false;
			AverageCountNumericUpDown.Value = (decimal)3;
			AverageMethodComboBox.SelectedIndex = 0;
			// Index 1 selects the "0.1%" window.
			AverageWindowComboBox.SelectedIndex = 1;
		}

		//---- Load this ChannelDialog ----
		private void OHMAdvanced_Load(object sender, System.EventArgs e)
		{
			// Cached here because this handler runs before any button or text box event can fire.
			index = Global.ScanMeasureMoreInstrumentIndex;			// get the InstrumentInformatin's index
			this.MinimizeBox = false;								// set this dialog's minimizeBox disable
			this.MaximizeBox = false;								// set this dialog's maximizeBox disable
			// These five value controls always use the Arial font, even when the labels are
			// switched to Chinese below.
			DelayTimeTextBox.Font = Global.myFontArial_9_75;
			DelayTimeModeComboBox.Font = Global.myFontArial_9_75;
			AverageCountNumericUpDown.Font = Global.myFontArial_9_75;
			AverageMethodComboBox.Font = Global.myFontArial_9_75;
			AverageWindowComboBox.Font = Global.myFontArial_9_75;
			//**********************////~~~~~~~~~~~~~~~~~~~~
				int iTemp = Global.Languare;									// get program's current language
			// 1 selects traditional Chinese and 2 simplified Chinese. Any other value, including
			// 0, falls back to the English texts.
			switch(iTemp)
			{
				// Child controls given an explicit Font keep it. The count, method and window
				// labels and the Enable check box get no Font here, so they inherit the form Font
				// set in the slot switch below.
				case 1:															// traditional Chinese
					this.groupBox5.Font = Global.myFontCHT_9_75;
					this.groupBox4.Font = Global.myFontCHT_9_75;
					this.groupBox1.Font = Global.myFontCHT_9_75;
					this.groupBox3.Font = Global.myFontCHT_9_75;
					this.AutoZeroOnRadioButton.Font = Global.myFontCHT_9_75;
					this.AutoZeroOffRadioButton.Font = Global.myFontCHT_9_75;
					this.DefaultButton.Font = Global.myFontCHT_9_75;
					this.OkButton.Font = Global.myFontCHT_9_75;
					this.CancelButton.Font = Global.myFontCHT_9_75;

					this.groupBox5.Text = "平均";
					this.groupBox4.Text = "兩線_四線電阻設定";
					this.groupBox1.Text = "通道延遲（秒）";
					this.groupBox3.Text = "自動歸零";
					this.AutoZeroOnRadioButton.Text = "開";
					this.AutoZeroOffRadioButton.Text = "關";
					this.DefaultButton.Text = "恢復預設值";
					this.OkButton.Text = "確定";
					this.CancelButton.Text = "取消";
					this.AverageEnableCheckBox.Text = "開啟";
					this.AverageCountLabel.Text = "次數";
					this.AverageMethodLabel.Text = "方法";
					this.AverageWindowsLabel.Text = "視窗";
					break;

				case 2:															// simple Chinese
					this.groupBox5.Font = Global.myFontCHS_9_75;
					this.groupBox4.Font = Global.myFontCHS_9_75;
					this.groupBox1.Font = Global.myFontCHS_9_75;
					this.groupBox3.Font = Global.myFontCHS_9_75;
					this.AutoZeroOnRadioButton.Font = Global.myFontCHS_9_75;
					this.AutoZeroOffRadioButton.Font = Global.myFontCHS_9_75;
					this.DefaultButton.Font = Global.myFontCHS_9_75;
					this.OkButton.Font = Global.myFontCHS_9_75;
					this.CancelButton.Font = Global.myFontCHS_9_75;

					this.groupBox5.Text = "平均";
					this.groupBox4.Text = "两线_四线电阻设定";
					this.groupBox1.Text = "通道延迟（秒）";
					this.groupBox3.Text = "自动归零";
					this.AutoZeroOnRadioButton.Text = "开";
					this.AutoZeroOffRadioButton.Text = "关";
					this.DefaultButton.Text = "恢复默认值";
					this.OkButton.Text = "确定";
					this.CancelButton.Text = "取消";
					this.AverageEnableCheckBox.Text = "开启";
					this.AverageCountLabel.Text = "次数";
					this.AverageMethodLabel.Text = "方法";
					this.AverageWindowsLabel.Text = "窗口";
					break;

				case 0:															// ARIAL
				default:
					this.groupBox5.Font = Global.myFontArial_9_75;
					this.groupBox4.Font = Global.myFontArial_9_75;
					this.groupBox1.Font = Global.myFontArial_9_75;
					this.groupBox3.Font = Global.myFontArial_9_75;
					this.AutoZeroOnRadioButton.Font = Global.myFontArial_9_75;
					this.AutoZeroOffRadioButton.Font = Global.myFontArial_9_75;
					this.DefaultButton.Font = Global.myFontArial_9_75;
					this.OkButton.Font = Global.myFontArial_9_75;
					this.CancelButton.Font = Global.myFontArial_9_75;

					this.groupBox5.Text = "Average";
					this.groupBox4.Text = "2W_4W OHM Setting";
					this.groupBox1.Text = "Channel Delay (Seconds)";
					this.groupBox3.Text = "Auto Zero";
					this.AutoZeroOnRadioButton.Text = "On";
					this.AutoZeroOffRadioButton.Text = "Off";
					this.DefaultButton.Text = "Restore Defaults";
					this.OkButton.Text = "Ok";
					this.CancelButton.Text = "Cancel";
					this.AverageEnableCheckBox.Text = "Enable";
					this.AverageCountLabel.Text = "Count";
					this.AverageMethodLabel.Text = "Method";
					this.AverageWindowsLabel.Text = "Window";
					break;
			}
			//**********************////~~~~~~~~~~~~~~~~~~~~
			int insubindex = Global.ScanMeasureMoreSlotIndex[index];
			
			// Picks which slot array holds the channel. For a value other than 1, 2 or 3, the
			// controls keep their designer values, the delay mode stays unselected and the title
			// stays "Advanced Parameter - XXX".
			switch(insubindex)
			{
				// The title and all control values come from the same entry, at [index,
				// ScanMeasureMoreRowIndex[index]] in the slot-1 array.
				case 1:													// the information is in slot1[rowIndex]
				//**********************////~~~~~~~~~~~~~~~~~~~~
					int iTemp2 = Global.Languare;									// get program's current language
					switch(iTemp2)
					{
						case 1:															// traditional Chinese
							// Setting the form Font here is what localizes the controls without
							// their own Font, as noted above.
							this.Font = Global.myFontCHT_9_75;
							// The title ends with the channel's CardNumberStr, so each channel's
							// dialog names its card channel.
							this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
						case 2:															// simple Chinese
							this.Font = Global.myFontCHS_9_75;
							this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
						case 0:															// ARIAL
						default:
							this.Font = Global.myFontArial_9_75;
							this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
					}
					//**********************////~~~~~~~~~~~~~~~~~~~~
					if(Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
					{
						// Setting SelectedIndex also raises SelectedIndexChanged, which sets the
						// same visibility; the explicit line keeps the result independent of that
						// handler.
						DelayTimeModeComboBox.SelectedIndex = 0;
						DelayTimeTextBox.Visible = false;
					}
					else
					{
						DelayTimeModeComboBox.SelectedIndex = 1;
						DelayTimeTextBox.Visible = true;
					}
					// Loaded even in Auto mode, so switching to "Time" shows the last stored delay
					// string instead of an empty box.
					DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
					// Both radio buttons sit in groupBox3, so checking one automatically unchecks
					// the other.
					if(Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
					{
						AutoZeroOnRadioButton.Checked = true;
					}
					else
					{
						AutoZeroOffRadioButton.Checked = true;
					}
					AverageEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
					// The stored AverageCount must be at least 2 and at most 100, or assigning
					// Value throws before the rest of the dialog is filled.
					AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
					// SelectedIndex throws for a value outside -1 to Count-1, so AverageMethod
					// must be 0 or 1 and AverageWindow 0 to 4.
					AverageMethodComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
					AverageWindowComboBox.SelectedIndex = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
					break;

				// The same steps as slot 1, read from ScanSlot2ChannelParameter.
				case 2:													// the information is in slot2[rowIndex]
				//**********************////~~~~~~~~~~~~~~~~~~~~
					int iTemp3 = Global.Languare;									// get program's current language
					switch(iTemp3)
					{
						case 1:															// traditional Chinese
							this.Font = Global.myFontCHT_9_75;
							this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
						case 2:															// simple Chinese
							this.Font = Global.myFontCHS_9_75;
							this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
						case 0:															// ARIAL
						default:
							this.Font = Global.myFontArial_9_75;
							this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
					}
					//**********************////~~~~~~~~~~~~~~~~~~~~
					if(Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
					{
						DelayTimeModeComboBox.SelectedIndex = 0;
						DelayTimeTextBox.Visible = false;
					}
					else
					{
						DelayTimeModeComboBox.SelectedIndex = 1;
						DelayTimeTextBox.Visible = true;
					}
					DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
					if(Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
					{
						AutoZeroOnRadioButton.Checked = true;
					}
					else
					{
						AutoZeroOffRadioButton.Checked = true;
					}
					AverageEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
					AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
					AverageMethodComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
					AverageWindowComboBox.SelectedIndex = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
					break;

				// The same steps as slot 1, read from ScanSlot3ChannelParameter.
				case 3:													// the information is in slot3[rowIndex]
				//**********************////~~~~~~~~~~~~~~~~~~~~
					int iTemp4 = Global.Languare;									// get program's current language
					switch(iTemp4)
					{
						case 1:															// traditional Chinese
							this.Font = Global.myFontCHT_9_75;
							this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
						case 2:															// simple Chinese
							this.Font = Global.myFontCHS_9_75;
								this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
								break;
						case 0:															// ARIAL
						default:
							this.Font = Global.myFontArial_9_75;
							this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
							break;
					}
					//**********************////~~~~~~~~~~~~~~~~~~~~
					if(Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto)
					{
						DelayTimeModeComboBox.SelectedIndex = 0;
						DelayTimeTextBox.Visible = false;
					}
					else
					{
						DelayTimeModeComboBox.SelectedIndex = 1;
						DelayTimeTextBox.Visible = true;
					}
					DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
					if(Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable)
					{
						AutoZeroOnRadioButton.Checked = true;
					}
					else
					{
						AutoZeroOffRadioButton.Checked = true;
					}
					AverageEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable;
					AverageCountNumericUpDown.Value = (decimal)Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount;
					AverageMethodComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod;
					AverageWindowComboBox.SelectedIndex = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow;
					break;
			}
		}


		/// <summary>
		/// Writes the controls back into the entry chosen in Load. For the three switched settings
		/// (auto zero, delay mode, averaging enable), it first compares the stored value with the
		/// control. If they differ while ScanMonitorEnableFlag[index] is set, it raises
		/// ScanMonitorChannelOffOnceFlag[index]. The delay value, count, method and window are
		/// written without touching that flag. This handler only ever sets the flag and never
		/// clears it.
		/// </summary>
		private void OkButton_Click(object sender, System.EventArgs e)
		{
			int insubindex = Global.ScanMeasureMoreSlotIndex[index];
			switch(insubindex)
			{
				// Example: stored AutoZeroEnable true, Off checked, monitoring on and the flag
				// false; the flag becomes true and AutoZeroEnable becomes false. With monitoring
				// off, only AutoZeroEnable changes.
				case 1:													// the information is in slot1[rowIndex]
					if(AutoZeroOnRadioButton.Checked)
					{
						// The stored value is tested before the assignment below it. Reversing the
						// order would compare the new value with itself and never raise the flag.
						if(!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
					}
					else
					{
						if(Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
					}

					// If the mode has no selection (index -1), neither branch runs and
					// TrigDelayAuto keeps its stored value.
					if(DelayTimeModeComboBox.SelectedIndex == 0)
					{
						if(!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
					}
					else if(DelayTimeModeComboBox.SelectedIndex == 1)
					{
						if(Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
					}

					// In Auto mode the previous TrigDelayStr and TrigDelay are kept untouched. The
					// typed text is saved only when the newly stored mode is Time.
					if(!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && DelayTimeTextBox.Text != null)
					{
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
						// Parsed with en-US so "." is always the decimal separator, whatever the
						// system culture. Clicking OK takes focus from the text box, so its Leave
						// check has already replaced unparsable text.
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
					}

					if(AverageEnableCheckBox.Checked)
					{
						if(!Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
					}
					else
					{
						if(Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
					}
					// Count, method and window are written even when averaging is disabled, so
					// they survive turning averaging off and on again.
					Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
					Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
					Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

					break;

				// The same steps as slot 1, applied to ScanSlot2ChannelParameter.
				case 2:													// the information is in slot2[rowIndex]
					if(AutoZeroOnRadioButton.Checked)
					{
						if(!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
					}
					else
					{
						if(Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
					}

					if(DelayTimeModeComboBox.SelectedIndex == 0)
					{
						if(!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
					}
					else if(DelayTimeModeComboBox.SelectedIndex == 1)
					{
						if(Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
					}

					if(!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && DelayTimeTextBox.Text != null)
					{
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
					}

					if(AverageEnableCheckBox.Checked)
					{
						if(!Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
					}
					else
					{
						if(Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
					}
					Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
					Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
					Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

					break;

				// The same steps as slot 1, applied to ScanSlot3ChannelParameter.
				case 3:													// the information is in slot3[rowIndex]
					if(AutoZeroOnRadioButton.Checked)
					{
						if(!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = true;
					}
					else
					{
						if(Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AutoZeroEnable = false;
					}

					if(DelayTimeModeComboBox.SelectedIndex == 0)
					{
						if(!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = true;
					}
					else if(DelayTimeModeComboBox.SelectedIndex == 1)
					{
						if(Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto = false;
					}

					if(!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayAuto && DelayTimeTextBox.Text != null)
					{
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr = DelayTimeTextBox.Text;
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelay = Convert.ToDouble(DelayTimeTextBox.Text, new System.Globalization.CultureInfo("en-US"));
					}

					if(AverageEnableCheckBox.Checked)
					{
						if(!Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = true;
					}
					else
					{
						if(Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable && Global.ScanMonitorEnableFlag[index] && (!Global.ScanMonitorChannelOffOnceFlag[index]))
						{
							Global.ScanMonitorChannelOffOnceFlag[index] = true;						// when this channel's "Monitor" is enable, and the parameter is changed,
						}																			// then this channel's "Monitor" will turn off once, must set this flag
						Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageEnable = false;
					}
					Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageCount = (int)AverageCountNumericUpDown.Value;
					Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageMethod = AverageMethodComboBox.SelectedIndex;
					Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AverageWindow = AverageWindowComboBox.SelectedIndex;

					break;
			}
		}	



		/// <summary>
		/// Shows the delay text box only for "Time". Any other index leaves its visibility as it
		/// was.
		/// </summary>
		private void DelayTimeModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(DelayTimeModeComboBox.SelectedIndex == 0)
			{
				DelayTimeTextBox.Visible = false;
			}
			else if(DelayTimeModeComboBox.SelectedIndex == 1)
			{
				DelayTimeTextBox.Visible = true;
			}
		}

		//----------- Limit the DelayTime's texbox input for numbers and "E+-.", "Back" only -------------
		private void DelayTimeTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)					// render for KeyPress event
		{
			bool RetValue = false;								// store the return value
			// char.IsNumber also accepts non-ASCII numeric characters, and Convert.ToChar(8) is
			// Backspace. Control keys such as Ctrl+V produce other codes and are blocked, but
			// pasting from the context menu raises no KeyPress, so the Leave check is still
			// needed.
			if((char.IsNumber(e.KeyChar))||(e.KeyChar == '.')||(e.KeyChar == 'e')||(e.KeyChar == 'E')||(e.KeyChar == '+')||(e.KeyChar == '-')||(e.KeyChar == Convert.ToChar(8)))
			{
				RetValue = true;							// allow the numbers and "E" be triggered
			}
			else
			{
				RetValue = false;							// and other characters not allow to be triggered
			}
			if(!RetValue)
			{
				// Marking the event handled stops the character from reaching the text box.
				e.Handled = true;
			}
		}




		//-----------  Check the DelayTime's texbox input for legal or not -------------------
		private void DelayTimeTextBox_Leave(object sender, System.EventArgs e)
		{
			// Receives the parsed value. It is only used when the text parses and is longer than
			// 13 characters.
			double d1 = 0;
	
			try
			{
				// Validates the delay text when focus leaves the box. Text that parses with en-US
				// rules is kept, and shortened to scientific form if long. Text that does not
				// parse is replaced by the stored TrigDelayStr of the current channel, and a
				// localized warning is shown.
				string s1 = DelayTimeTextBox.Text;
				// Measured on the text as typed, before any reformatting.
				int length = s1.Length;
				// Float allows a sign, decimal point, exponent and surrounding spaces, and
				// AllowThousands allows "," separators. An empty box fails here and is reverted.
				bool IsDouble = double.TryParse(s1, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, new System.Globalization.CultureInfo("en-US"), out d1);
				if(IsDouble)
				{
					// Short entries such as "0.0002" are kept exactly as typed. Example:
					// "0.000012345678" has 14 characters, so it becomes "+1.234568E-05", rounded
					// to six decimals with a literal leading "+".
					if(length > 13)
					{
						s1 = d1.ToString("+0.000000E+00", new System.Globalization.CultureInfo("en-US"));	// ex: "+1.234567E-06" 
						DelayTimeTextBox.Text = s1;
					}
				}		
				else
				{		
					// If the slot index is not 1, 2 or 3, no case matches, the invalid text stays
					// in the box and the warning is still shown.
					switch(Global.ScanMeasureMoreSlotIndex[index])
					{
						case 1:											// the information is in slot1[rowIndex]
							// Reverts to the last value saved by OK or loaded on open, not to the
							// designer default.
							DelayTimeTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
							break;
						case 2:											// the information is in slot2[rowIndex]
							DelayTimeTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
							break;
						case 3:											// the information is in slot3[rowIndex]
							DelayTimeTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TrigDelayStr;
							break;
					}
				//**********************////~~~~~~~~~~~~~~~~~~~~
					int iTemp = Global.Languare;									// get program's current language
					// The same language codes as in Load: 1 traditional Chinese, 2 simplified
					// Chinese, anything else English.
					switch(iTemp)
					{
						case 1:															// traditional Chinese
							MessageBox.Show("輸入值無效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						case 2:															// simple Chinese
							MessageBox.Show("输入值无效\n格式 : +0.123456 ; +0.123456E+00", "警告", MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						case 0:															// ARIAL
						default:
							MessageBox.Show("The input is not a valid value\nFormat : +0.123456 ; +0.123456E+00", "Warning", MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
					}
				//**********************////~~~~~~~~~~~~~~~~~~~~
				}
			}
			catch(Exception exc)
			{
				//**********************////~~~~~~~~~~~~~~~~~~~~
					int iTemp = Global.Languare;									// get program's current language
					// Any unexpected exception during the check is reported with its own message
					// under a localized caption. The text box keeps whatever text it had.
					switch(iTemp)
					{
						case 1:															// traditional Chinese
							MessageBox.Show(exc.Message, "錯誤", MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						case 2:															// simple Chinese
							MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
						case 0:															// ARIAL
						default:
							MessageBox.Show(exc.Message, "ERROR", MessageBoxButtons.OK,MessageBoxIcon.Error);
							break;
					}
				//**********************////~~~~~~~~~~~~~~~~~~~~
			}
		
		}

	}


}
