/*
 * Shows a modal dialog for editing one channel's 8-bit write value as an 8-digit binary string,
 * for the instrument, slot and row currently selected in Global. On load it copies the instrument
 * index, sets captions and fonts from Global.Languare, and fills the box from the channel's stored
 * UserRTDBeta. Key filtering and the Leave check keep the text to binary digits and exactly 8
 * characters. OK parses the text, stores it in three global places, and, if the value changed
 * while no scan runs and demo mode is off, signals that instrument's worker and waits for it to
 * finish. Load must run first, because every other handler indexes Global arrays with the index it
 * sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
#region - Digital IO Advanced -

    public class DigitalIOAdvanced : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Instrument index copied from Global.ScanMeasureMoreInstrumentIndex on Load; it selects
        /// the first dimension of every slot array and, in OK, which of the four workers (0–3) is
        /// signalled. It is 0 until Load runs.
        /// </summary>
        int index;

        

        public DigitalIOAdvanced()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The components container is released only when it has been assigned; base disposal then
        /// releases the child controls.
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
        /// OK and Cancel carry DialogResult values, so a click closes the dialog with that result
        /// unless a handler resets it to None. MaxLength 8 limits typed input only, not text
        /// assigned in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(184, 149);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(87, 25);
            this.CancelButton.TabIndex = 14;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(90, 149);
            this.OkButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(87, 25);
            this.OkButton.TabIndex = 13;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.DefaultButton);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(14, 17);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupBox4.Size = new System.Drawing.Size(256, 113);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Write Value";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(109, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "(\"0\", \"1\")";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(19, 35);
            this.textBox1.MaxLength = 8;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(84, 22);
            this.textBox1.TabIndex = 4;
            this.textBox1.Text = "00000000";
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(125, 69);
            this.DefaultButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(116, 25);
            this.DefaultButton.TabIndex = 3;
            this.DefaultButton.Text = "Restore Defaults";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // DigitalIOAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 186);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DigitalIOAdvanced";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Digital IO Advanced";
            this.Load += new System.EventHandler(this.DigitalIOAdvanced_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }


        


#region - Program -



        
        private void DigitalIOAdvanced_Load(object sender, EventArgs e)
        {
            // This must happen before any other lookup below, since the slot and row arrays are
            // indexed by it.
            index = Global.ScanMeasureMoreInstrumentIndex;
            MinimizeBox = false;
            MaximizeBox = false;


            // Stays 0 when the slot index is not 1, 2 or 3, so the box then shows "00000000".
            double SetValue = 0;
            
            // Values 1 and 2 select the two Chinese caption sets and fonts; any other value falls
            // back to English.
            switch (Global.Languare)
            {
                case 1:
                    groupBox4.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    groupBox4.Text = "數位IO寫入設定";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case 2:
                    groupBox4.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;
                    groupBox4.Text = "数字IO写入设定";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                default:
                    groupBox4.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;
                    groupBox4.Text = "Digital IO Write Setting";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }
            // The title is the localized caption plus " - CH " and the channel's CardNumberStr,
            // with the row taken from ScanMeasureMoreRowIndex[index]. A slot index outside 1–3
            // leaves the form's title and font as the designer set them.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case 1:
                            Font = Global.myFontCHT_9_75;
                            Text = "高級參數" +
                                                        " - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数" +
                                                        " - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                             break;
                        default:
                            Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter" +
                                                        " - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    break;
                case 2:
                    switch (Global.Languare)
                    {
                        case 1:
                           Font = Global.myFontCHT_9_75;
                            Text = "高級參數" +
                                                        " - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数" +
                                                        " - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                           Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter" +
                                                        " - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    break;
                case 3:
                    switch (Global.Languare)
                    {
                        case 1:
                            Font = Global.myFontCHT_9_75;
                            Text = "高級參數" +
                                                        " - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case 2:
                            Font = Global.myFontCHS_9_75;
                            Text = "高级参数" +
                                                        " - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        default:
                            Font = Global.myFontArial_9_75;
                            Text = "Advanced Parameter" +
                                                        " - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    break;
            }
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // The cast to int drops any fraction of the stored double.
                    SetValue = (int)Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                    break;
                case 2:
                    SetValue = (int)Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                    break;
                case 3:
                    SetValue = (int)Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                    break;
            }
            // Example: a stored 165 gives "10100101"; a stored 5 gives "101", padded to
            // "00000101". PadLeft only adds zeros and never trims, so a value above 255 shows more
            // than 8 digits.
            textBox1.Text = Convert.ToString((int)SetValue, 2).PadLeft(8, '0');
        }


        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Runs before the dialog closes with DialogResult.OK. Setting DialogResult to None keeps
        /// the dialog open.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            bool WF = false;

            // If the text is not exactly 8 characters, parsing is skipped and this 0 is what gets
            // stored below.
            double CmdValue = 0;

            string temp1=textBox1.Text;
            int temp2 = temp1.Length;
            if (temp2 == 8)
            {
                try
                {
                    // Base-2 parse, e.g. "11111111" gives 255 and "00000101" gives 5. Text with
                    // any character other than 0 or 1 throws FormatException. The dialog then
                    // stays open with nothing stored.
                    CmdValue = Convert.ToInt32(temp1, 2);
                }
                catch (FormatException)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }

                // For each slot, WF is set by comparing against the advanced array before it is
                // overwritten. The same number goes to UserRTDBeta and the raw text to
                // UserRTDBetaStr, which keeps the three copies in step.
                switch (Global.ScanMeasureMoreSlotIndex[index])
                {
                    case 1:
                        if (Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != CmdValue) WF = true;
                        Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = CmdValue;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = CmdValue;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = textBox1.Text;
                        break;
                    case 2:
                        if (Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != CmdValue) WF = true;
                        Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = CmdValue;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = CmdValue;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = textBox1.Text;
                        break;
                    case 3:
                        if (Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != CmdValue) WF = true;
                        Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = CmdValue;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = CmdValue;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = textBox1.Text;
                        break;
                }

                // The worker is signalled only when the value actually changed, this instrument is
                // not scanning and demo mode is off. Otherwise the new value is just stored.
                if ((Global.ScanStartFlag[index] == false) && (Global.DemoTest == false))
                {
                    if (WF == true)
                    {
                        switch (index)
                        {
                            case 0:
                                // SetupFlag 5 asks worker 1 to apply the setting. A paused worker
                                // is resumed so it can see the flag. The loop then blocks until
                                // the worker moves the flag off 5, and DoEvents keeps the UI
                                // pumping meanwhile. Cases 1–3 repeat this for workers 2–4, and
                                // any other index signals no worker.
                                ThreadWorker1.SetupFlag = 5;//(設定標籤)SetupFlag=5
                                if (ThreadWorker1.PauseFlag == true) Global.wk1.Resume();//繼續工作
                                while (ThreadWorker1.SetupFlag == 5)
                                {
                                    Application.DoEvents();
                                }
                                break;
                            case 1:
                                ThreadWorker2.SetupFlag = 5;//(設定標籤)SetupFlag=5
                                if (ThreadWorker2.PauseFlag == true) Global.wk2.Resume();//繼續工作
                                while (ThreadWorker2.SetupFlag == 5)
                                {
                                    Application.DoEvents();
                                }
                                break;
                            case 2:
                                ThreadWorker3.SetupFlag = 5;//(設定標籤)SetupFlag=5
                                if (ThreadWorker3.PauseFlag == true) Global.wk3.Resume();//繼續工作
                                while (ThreadWorker3.SetupFlag == 5)
                                {
                                    Application.DoEvents();
                                }
                                break;
                            case 3:
                                ThreadWorker4.SetupFlag = 5;//(設定標籤)SetupFlag=5
                                if (ThreadWorker4.PauseFlag == true) Global.wk4.Resume();//繼續工作
                                while (ThreadWorker4.SetupFlag == 5)
                                {
                                    Application.DoEvents();
                                }
                                break;
                        }
                    }
                }
        }



        /// <summary>
        /// Accepts only '0', '1' and backspace (0x08) as typed characters. Setting Handled on any
        /// other key stops the box from inserting that character.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = false;

            if (e.KeyChar == '0' || e.KeyChar == '1' ||  e.KeyChar == 0x08 ) //8 = \b
            {
                    flag = true;
            }
            else
            {
                flag = false;
            }

            if (flag == false)
            {
                e.Handled = true;
            }
        }




        /// <summary>
        /// Runs when focus leaves the box. Text of exactly 8 characters is checked by parsing. Any
        /// other length is replaced with the stored value, followed by a localized warning.
        /// </summary>
        private void textBox1_Leave(object sender, EventArgs e)
        {
            int SetValue=0;
            
            try
            {
                //- 如果為8個字元以外的長度 , 就以現在的設定值還原資料 -
                string temp1 = textBox1.Text;
                int temp2 = temp1.Length;
                if (temp2 == 8)
                {
                    // An 8-character string with a non-binary digit throws here. The catch below
                    // shows the exception message and leaves the typed text in place.
                    SetValue = Convert.ToInt32(temp1, 2);
                }
                else
                {
                    // Example: typing "101" and tabbing away puts back the stored value, e.g.
                    // "00000000" when UserRTDBeta is 0, using the same int cast and padding as
                    // Load.
                    switch (Global.ScanMeasureMoreSlotIndex[index])
                    {
                        case 1:
                            SetValue = (int)Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                            break;
                        case 2:
                            SetValue = (int)Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                            break;
                        case 3:
                            SetValue = (int)Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta;
                            break;
                    }
                    textBox1.Text = Convert.ToString(SetValue, 2).PadLeft(8, '0');

                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("輸入值無效\n格式 : 10101010 (二進制;長度為8)", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        case 2:
                            MessageBox.Show("输入值无效\n格式 : 10101010 (二进制;长度为8)", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : 10101010 (Binary;Length is 8)", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
               
            }
            catch (Exception ex)
            {
                // Same three-way language choice as the warning, applied to the error box caption
                // only. The message text is the exception's own.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }


        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }


        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // Puts "11111111" (255) into the box only. Nothing is stored or sent to a worker until
            // OK is clicked.
            textBox1.Text = "11111111";
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        

#endregion
        

    }
#endregion
}
