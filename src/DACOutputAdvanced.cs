/*
 * Edits one channel's DAC output value and lock flag in a localized dialog, then pushes any change
 * to a background worker. Load finds the channel from global selectors (instrument index, slot 1
 * to 3, row) and copies its value into the text box and lock check box. KeyPress filters typed
 * characters, Leave range-checks the text and reverts to the last accepted value, and Restore
 * Defaults resets both controls. OK writes the value and lock back into the slot's global tables.
 * If anything differed and no scan or demo is running, it hands a setup request to the matching
 * worker thread and waits for the worker to finish it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace DAQ_Data_Logger
{
    public partial class DACOutputAdvanced : Form
    {
        /// <summary>
        /// Only builds the designer controls; all data loading waits for the Load event, since the
        /// global selectors are read there.
        /// </summary>
        public DACOutputAdvanced()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Localizes the dialog and fills it from the selected channel; must run before Leave or
        /// OK, because it sets index and the accepted-text baseline they use.
        /// </summary>
        private void DACOutputAdvanced_Load(object sender, EventArgs e)
        {
            // Snapshot of the instrument selector. Every later global lookup in this form uses it
            // as the first array index and as the key for the selected slot and row.
            index = Global.ScanMeasureMoreInstrumentIndex;

            MinimizeBox = false;
            MaximizeBox = false;

            // The number box keeps the Arial font in every language, so digits look the same
            // whichever font the rest of the dialog uses.
            DACOutputTextBox.Font = Global.myFontArial_9_75;

            // Language 1 and 2 pick the Chinese fonts and captions; 0 and any unknown value fall
            // back to English.
            switch (Global.Languare)
            {
                case 1:     //TW
                    groupBox4.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;

                    groupBox4.Text = "DAC輸出設定";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;

                case 2:     //CHS
                    groupBox4.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;

                    groupBox4.Text = "DAC输出设定";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;

                case 0:     //ENG
                default:
                    groupBox4.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;

                    groupBox4.Text = "DAC Output Setting";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }
 
            // Chooses which per-slot parameter table to read, then indexes it by [index, selected
            // row]. A slot value other than 1, 2 or 3 matches no case, so the title, number box
            // and lock box keep their designer defaults.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case 1:     //TW
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:     //CHS
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 0:     //ENG
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                    }

                    // TempType 0 treats the stored alpha field as a voltage (4 decimals, shown in
                    // V). Any other TempType treats the beta field as a current in amperes (7
                    // decimals), shown as milliamps in the label.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)
                    {
                        DACOutputTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha.ToString("F4", new CultureInfo("en-US"));
                        label1.Text = "(" + DACOutputTextBox.Text + "V)";
                    }
                    else
                    {
                        DACOutputTextBox.Text = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta.ToString("F7", new CultureInfo("en-US"));
                        // Example: a stored beta of 0.0125 shows "0.0125000" in the box and
                        // "(12.5000mA)" in the label, since 0.0125 × 1000 = 12.5.
                        label1.Text = "(" + (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta * 1000.0).ToString("F4", new CultureInfo("en-US")) + "mA)";
                    }

                    // Any nonzero SensorType counts as locked; OK writes back only 0 or 1.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType == 0)
                    {
                        DACLockCheckBox.Checked = false;
                    }
                    else
                    {
                        DACLockCheckBox.Checked = true;
                    }

                    break;

                // Same steps as slot 1, reading the slot 2 table; the three cases must stay in
                // step with each other and with OkButton_Click and the Leave handler.
                case 2:
                    switch (Global.Languare)
                    {
                        case 1:     //TW
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:     //CHS
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 0:     //ENG
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)
                    {
                        DACOutputTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha.ToString("F4", new CultureInfo("en-US"));
                        label1.Text = "(" + DACOutputTextBox.Text + "V)";
                    }
                    else
                    {
                        DACOutputTextBox.Text = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta.ToString("F7", new CultureInfo("en-US"));
                        label1.Text = "(" + (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta * 1000.0).ToString("F4", new CultureInfo("en-US")) + "mA)";
                    }

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType == 0)
                    {
                        DACLockCheckBox.Checked = false;
                    }
                    else
                    {
                        DACLockCheckBox.Checked = true;
                    }

                    break;

                // Same steps as slot 1, reading the slot 3 table.
                case 3:
                    switch (Global.Languare)
                    {
                        case 1:     //TW
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 2:     //CHS
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                        case 0:     //ENG
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;

                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)
                    {
                        DACOutputTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha.ToString("F4", new CultureInfo("en-US"));
                        label1.Text = "(" + DACOutputTextBox.Text + "V)";
                    }
                    else
                    {
                        DACOutputTextBox.Text = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta.ToString("F7", new CultureInfo("en-US"));
                        label1.Text = "(" + (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta * 1000.0).ToString("F4", new CultureInfo("en-US")) + "mA)";
                    }

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType == 0)
                    {
                        DACLockCheckBox.Checked = false;
                    }
                    else
                    {
                        DACLockCheckBox.Checked = true;
                    }

                    break;
            }

            // Baseline that Leave restores when a later entry is rejected; it holds the text
            // exactly as Load formatted it.
            DACOutputTextBoxString = DACOutputTextBox.Text;
        }

        /// <summary>
        /// Resets only the controls: value 0 and unlocked. Nothing is stored until OK, and neither
        /// the label nor the Leave baseline is updated here.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            DACOutputTextBox.Text = "0.0000000";
            DACLockCheckBox.Checked = false;
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes once this handler returns, which is
        /// only after any worker handshake below has finished.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            int LockNum = 0;
            bool changeSetupFlag = false;
            double temp = 0;

            // Turns the check box into the 0/1 code kept in both the advanced table and
            // SensorType.
            if (DACLockCheckBox.Checked == false)
            {
                LockNum = 0;
            }
            else
            {
                LockNum = 1;
            }

            // Double.Parse throws if the text is not a number. The handler relies on the text
            // box's Leave validation, which runs as focus moves to this button, to have restored
            // valid text.
            temp = Double.Parse(DACOutputTextBox.Text, new CultureInfo("en-US"));

            // Writes back into the same slot table that Load read, chosen by the same slot
            // selector. An unknown slot writes nothing and leaves changeSetupFlag false.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // Each stored value is compared with its old copy before being overwritten.
                    // Any difference marks the setup as changed, and matching values cause no
                    // worker round trip.
                    if (Global.ScanSlot1MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != LockNum)
                    {
                        changeSetupFlag = true;
                    }
                    Global.ScanSlot1MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = LockNum;
                    // SensorType mirrors the lock code, and Load reads it back to set the check
                    // box next time.
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = LockNum;

                    // Both branches store temp in the same MultiFuncAdvanced1 cell. Only the
                    // channel field differs: alpha for voltage mode, beta for current mode.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)  //RTD-Alpha
                    {
                        if (Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = temp;
                        // The text is kept beside the number, so the value can be shown again
                        // exactly as entered.
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = DACOutputTextBox.Text;
                    }
                    else                                                                                    //RTD Beta
                    {
                        if (Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot1MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = temp;
                        Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = DACOutputTextBox.Text;
                    }
                    break; 
                
                // Slot 2 version of the same write-back; keep in step with slot 1.
                case 2:
                    if (Global.ScanSlot2MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != LockNum)
                    {
                        changeSetupFlag = true;
                    }
                    Global.ScanSlot2MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = LockNum;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = LockNum;

                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)  //RTD-Alpha
                    {
                        if (Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = temp;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = DACOutputTextBox.Text;
                    }
                    else                                                                                    //RTD Beta
                    {
                        if (Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot2MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = temp;
                        Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = DACOutputTextBox.Text;
                    }
                    break; 
                    
                // Slot 3 version of the same write-back.
                case 3:
                    if (Global.ScanSlot3MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != LockNum)
                    {
                        changeSetupFlag = true;
                    }
                    Global.ScanSlot3MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = LockNum;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SensorType = LockNum;

                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType == 0)  //RTD-Alpha
                    {
                        if (Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlpha = temp;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDAlphaStr = DACOutputTextBox.Text;
                    }
                    else                                                                                    //RTD Beta
                    {
                        if (Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] != temp)
                        {
                            changeSetupFlag = true;
                        }
                        Global.ScanSlot3MultiFuncAdvanced1[index, Global.ScanMeasureMoreRowIndex[index]] = temp;

                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBeta = temp;
                        Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].UserRTDBetaStr = DACOutputTextBox.Text;
                    }
                    break; 
            }

            // The worker is signalled only when no scan is running on this instrument and the
            // program is not in demo mode; otherwise the globals are updated silently.
            if (Global.ScanStartFlag[index] == false && Global.DemoTest == false)
            {
                if (changeSetupFlag == true)
                {
                    // Instrument index 0 to 3 maps to worker 1 to 4; any other index sends no
                    // signal.
                    switch (index)
                    {
                        case 0:
                            // Setting SetupFlag to 5 posts the request. The worker is expected to
                            // act on it and set the flag to another value when done.
                            ThreadWorker1.SetupFlag = 5;
                            // A paused worker is resumed first so it can see the request.
                            if (ThreadWorker1.PauseFlag == true)
                            {
                                Global.wk1.Resume();
                            }
                            // Busy-waits on the UI thread until the worker clears the request.
                            // DoEvents keeps the window painting and processing messages, but the
                            // handler does not return, and the dialog stays open, until the flag
                            // changes.
                            while (ThreadWorker1.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;

                        case 1:
                            ThreadWorker2.SetupFlag = 5;
                            if (ThreadWorker2.PauseFlag == true)
                            {
                                Global.wk2.Resume();
                            }
                            while (ThreadWorker2.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;

                        case 2:
                            ThreadWorker3.SetupFlag = 5;
                            if (ThreadWorker3.PauseFlag == true)
                            {
                                Global.wk3.Resume();
                            }
                            while (ThreadWorker3.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;
                        case 3:
                            ThreadWorker4.SetupFlag = 5;
                            if (ThreadWorker4.PauseFlag == true)
                            {
                                Global.wk4.Resume();
                            }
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
        /// Suppresses any typed character that is not a digit, '.', '+', '-' or Backspace by
        /// setting Handled. Order and count of signs and points are not checked here; Leave handles
        /// that, and the designer caps length at 10 characters.
        /// </summary>
        private void DACOutputTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool inputValueFlag = false;
            // (char)8 is Backspace. Char.IsNumber accepts any Unicode numeric character, not only
            // 0 to 9.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '+' || e.KeyChar == '-' || e.KeyChar == (char)8)
            {//數字||"小數點"||"+"||"-"||"Backspace"
                inputValueFlag = true;
            }
            else
            {
                inputValueFlag = false;
            }

            if (inputValueFlag == false)
                e.Handled = true;
        }

        /// <summary>
        /// Validates the number box when focus leaves it. Accepted text becomes the new baseline
        /// and refreshes the label; rejected text is replaced by the baseline after a message.
        /// </summary>
        private void DACOutputTextBox_Leave(object sender, EventArgs e)
        {
            double value = 0;
            double value_Min = 0;
            double value_Max = 0;
            int type = 0;

            try
            {
                // Reads the channel mode from the selected slot; an unknown slot leaves type at 0,
                // so the voltage range applies.
                switch (Global.ScanMeasureMoreSlotIndex[index])
                {
                    case 1:
                        type = Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;   
                        break;

                    case 2:
                        type = Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        break;

                    case 3:
                        type = Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].TempType;
                        break;
                }

                // Voltage mode allows −12 to +12 V; current mode allows −0.024 to +0.024 A, which
                // is ±24 mA. Both limits are inclusive.
                if (type == 0)
                {
                    value_Min = -12.0;
                    value_Max = +12.0;
                }
                else
                {
                    value_Min = -0.024;
                    value_Max = +0.024;
                }


                string s;
                s = DACOutputTextBox.Text;
                // TryParse uses en-US, the same culture Load formats with.
                if (Double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, new CultureInfo("en-US"), out value))
                {
                    if (value >= value_Min && value <= value_Max)
                    {
                        // Only text that parses and lies within range becomes the baseline that
                        // later rejections restore.
                        DACOutputTextBoxString = DACOutputTextBox.Text;
                        if (type == 0)
                        {
                            // The voltage label shows the text as typed, so "+1.5" appears as
                            // "(+1.5V)" rather than reformatted.
                            label1.Text = "(" + DACOutputTextBox.Text + "V)";
                        }
                        else
                        {
                            // The current label is recomputed from the parsed value: 0.02 gives
                            // "(20.0000mA)".
                            label1.Text = "(" + (value * 1000.0).ToString("F4", new CultureInfo("en-US")) + "mA)";
                        }
                    }
                    else
                    {
                        // Out-of-range message in the current language, quoting the limits of the
                        // active mode. Example: "13" in voltage mode parses but exceeds 12, so it
                        // lands here.
                        switch (Global.Languare)
                        {
                            case 1:     //繁體中文
                                if (type == 0)
                                {
                                    s = "輸入範圍為 -12.0 ~ +12.0 ";
                                }
                                else
                                {
                                    s = "輸入範圍為 -0.024 ~ +0.024 ";
                                }
                                break;

                            case 2:     //簡體中文
                                if (type == 0)
                                {
                                    s = "输入范围为 -12.0 ~ +12.0 ";
                                }
                                else
                                {
                                    s = "输入范围为 -0.024 ~ +0.024 ";
                                }
                                break;

                            case 0:     //English
                            default:
                                if (type == 0)
                                {
                                    s = "Input Range is  -12.0 ~ +12.0 ";
                                }
                                else
                                {
                                    s = "Input Range is  -0.024 ~ +0.024 ";
                                }
                                break;
                        }

                        MessageBox.Show(s);
                        // Restores the last accepted text after the message, so an out-of-range
                        // value never stays in the box.
                        DACOutputTextBox.Text = DACOutputTextBoxString;
                    }
                }
                else
                {
                    // Text that does not parse, such as "-" alone or "1.2.3", is replaced by the
                    // baseline before the warning is shown.
                    DACOutputTextBox.Text = DACOutputTextBoxString;

                    switch (Global.Languare)
                    {
                        case 1:     //繁體中文
                            MessageBox.Show("輸入值無效\n格式 : +0.1234", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 2:     //簡體中文
                            MessageBox.Show("输入值无效\n格式 : +0.1234", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;

                        case 0:     //English
                        default:
                            MessageBox.Show("The input is not a valid value\nFormat : +0.1234", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, for example from the global table lookups,
                // is shown by its message with a localized caption. The text box is left as typed
                // in that case.
                switch (Global.Languare)
                {
                    case 1:     //繁體中文
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:     //簡體中文
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 0:     //English
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
        }

    }
}
