/*
 * Edits the two alarm switches of one scan channel held in the shared Global parameter arrays. On
 * load the form captures the instrument index and finds the channel through that instrument's slot
 * and row indices. It copies the channel's card number and both flags into the dialog, then
 * applies the fonts and texts for the language in Global.Languare. The Ok click handler copies the
 * check box states back into the same array element, which it locates again from the current slot
 * and row of the captured instrument. Nothing in Global changes while the boxes are toggled.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    /// <summary>
    /// Alarm dialog of one channel: the row at ScanMeasureMoreRowIndex of slot
    /// ScanMeasureMoreSlotIndex, instrument ScanMeasureMoreInstrumentIndex. It sets whether an
    /// alarm stops the scan (AlarmStopEnable) and whether it beeps (AlarmBeepEnable). Both buttons
    /// close it through their DialogResult, and only Ok writes anything back.
    /// </summary>
    public class AlarmAdvanced : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox AlarmGroupBox;
        private System.Windows.Forms.CheckBox AlarmStopEnableCheckBox;
        private System.Windows.Forms.CheckBox AlarmBeepEnableCheckBox;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;

        /// <summary>
        /// Builds the controls only; no channel data is read until the Load event fires, so the
        /// check boxes start unchecked.
        /// </summary>
        public AlarmAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the component container when one exists, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box holds both check boxes and the two buttons sit below it;
        /// AlarmAdvanced_Load sets the fonts and texts again for every language value.
        /// </summary>
        private void InitializeComponent()
        {
            this.AlarmGroupBox = new System.Windows.Forms.GroupBox();
            this.AlarmStopEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.AlarmBeepEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.AlarmGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AlarmGroupBox
            // 
            this.AlarmGroupBox.Controls.Add(this.AlarmStopEnableCheckBox);
            this.AlarmGroupBox.Controls.Add(this.AlarmBeepEnableCheckBox);
            this.AlarmGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AlarmGroupBox.Location = new System.Drawing.Point(12, 10);
            this.AlarmGroupBox.Name = "AlarmGroupBox";
            this.AlarmGroupBox.Size = new System.Drawing.Size(250, 85);
            this.AlarmGroupBox.TabIndex = 0;
            this.AlarmGroupBox.TabStop = false;
            this.AlarmGroupBox.Text = "Alarm Setting";
            // 
            // AlarmStopEnableCheckBox
            // 
            this.AlarmStopEnableCheckBox.Location = new System.Drawing.Point(16, 22);
            this.AlarmStopEnableCheckBox.Name = "AlarmStopEnableCheckBox";
            this.AlarmStopEnableCheckBox.Size = new System.Drawing.Size(220, 24);
            this.AlarmStopEnableCheckBox.TabIndex = 1;
            this.AlarmStopEnableCheckBox.Text = "Stop Scan on Alarm";
            this.AlarmStopEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // AlarmBeepEnableCheckBox
            // 
            this.AlarmBeepEnableCheckBox.Location = new System.Drawing.Point(16, 52);
            this.AlarmBeepEnableCheckBox.Name = "AlarmBeepEnableCheckBox";
            this.AlarmBeepEnableCheckBox.Size = new System.Drawing.Size(220, 24);
            this.AlarmBeepEnableCheckBox.TabIndex = 2;
            this.AlarmBeepEnableCheckBox.Text = "Beep on Alarm";
            this.AlarmBeepEnableCheckBox.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkButton.Location = new System.Drawing.Point(106, 105);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(187, 105);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // AlarmAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 142);
            this.Controls.Add(this.AlarmGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AlarmAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AlarmAdvanced";
            this.Load += new System.EventHandler(this.AlarmAdvanced_Load);
            this.AlarmGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Captured once at load, so Ok writes to the instrument that was current when the dialog
        /// opened.
        /// </summary>
        private int index = 0;
        private void AlarmAdvanced_Load(object sender, EventArgs e)
        {
            string CardNumberStr = "";

            // Later changes to Global.ScanMeasureMoreInstrumentIndex do not move this dialog to
            // another instrument, but the slot and row entries of this instrument are read again
            // each time they are used.
            index = Global.ScanMeasureMoreInstrumentIndex;

            this.MinimizeBox = false;
            this.MaximizeBox = false;

            // Slot index 1 to 4 picks one of the four parameter arrays, and the row index picks
            // the channel in it. Any other value leaves the designer defaults in place.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                // Worked example: slot 2 and row 3 of instrument 0 read
                // ScanSlot2ChannelParameter[0, 3]; the card number is kept for the title and the
                // two flags become the initial check states.
                case 1:
                    CardNumberStr = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    AlarmStopEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable;
                    AlarmBeepEnableCheckBox.Checked = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable;
                    break;
                case 2:
                    CardNumberStr = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    AlarmStopEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable;
                    AlarmBeepEnableCheckBox.Checked = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable;
                    break;
                case 3:
                    CardNumberStr = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    AlarmStopEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable;
                    AlarmBeepEnableCheckBox.Checked = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable;
                    break;
                case 4:
                    CardNumberStr = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                    AlarmStopEnableCheckBox.Checked = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable;
                    AlarmBeepEnableCheckBox.Checked = Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable;
                    break;
            }

            // Language 1 selects the traditional Chinese texts and font, 2 the simplified Chinese
            // ones, and 0 or any other value falls to the English texts with Arial.
            switch (Global.Languare)
            {
                case 1:
                    this.Font = Global.myFontCHT_9_75;
                    AlarmGroupBox.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    // The title ends with the channel card number; if the slot index matched no
                    // case above, CardNumberStr is still empty and the title ends with "CH ".
                    this.Text = "警報參數 - CH " + CardNumberStr;
                    AlarmGroupBox.Text = "警報設定";
                    AlarmStopEnableCheckBox.Text = "警報時停止掃描";
                    AlarmBeepEnableCheckBox.Text = "警報時發出嗶聲";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    this.Font = Global.myFontCHS_9_75;
                    AlarmGroupBox.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    this.Text = "警报参数 - CH " + CardNumberStr;
                    AlarmGroupBox.Text = "警报设定";
                    AlarmStopEnableCheckBox.Text = "警报时停止扫描";
                    AlarmBeepEnableCheckBox.Text = "警报时发出哔声";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                case 0:
                default:
                    this.Font = Global.myFontArial_9_75;
                    AlarmGroupBox.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    this.Text = "Alarm Parameter - CH " + CardNumberStr;
                    AlarmGroupBox.Text = "Alarm Setting";
                    AlarmStopEnableCheckBox.Text = "Stop Scan on Alarm";
                    AlarmBeepEnableCheckBox.Text = "Beep on Alarm";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }

            // Focus is requested on Cancel, the button that writes nothing back, rather than on
            // Ok.
            CancelButton.Focus();
        }

        /// <summary>
        /// Runs when Ok is clicked, before the OK DialogResult closes the modal dialog. It mirrors
        /// the load switch: slot 1 to 4 picks the array, the row picks the element, and both flags
        /// are overwritten from the check boxes. A slot index outside 1 to 4 writes nothing, the
        /// same case in which load showed the unchecked defaults.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable = AlarmStopEnableCheckBox.Checked;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable = AlarmBeepEnableCheckBox.Checked;
                    break;
                case 2:
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable = AlarmStopEnableCheckBox.Checked;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable = AlarmBeepEnableCheckBox.Checked;
                    break;
                case 3:
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable = AlarmStopEnableCheckBox.Checked;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable = AlarmBeepEnableCheckBox.Checked;
                    break;
                case 4:
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmStopEnable = AlarmStopEnableCheckBox.Checked;
                    Global.ScanSlot4ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].AlarmBeepEnable = AlarmBeepEnableCheckBox.Checked;
                    break;
            }
        }
    }
}
