/*
 * Lets the user set the counting edge of one totalizer channel, stored as 0 for negative and 1 for
 * positive. TotalizerAdvanced_Load takes the instrument index from Global, then reads that
 * instrument's slot and row to localize the controls, set the caption and check the radio button
 * that matches the stored SimMethod. OkButton_Click writes the chosen value into the matching slot
 * arrays. If the value changed while that instrument is neither scanning nor in demo mode, it sets
 * SetupFlag to 5 on the matching worker and pumps messages until the worker changes the flag.
 * Cancel closes through its DialogResult and writes nothing.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class TotalizerAdvanced : Form
    {
        //  宣告
        private int index;
        //  初始
        public TotalizerAdvanced()
        {
            // The index field is not set here but in TotalizerAdvanced_Load, so
            // Global.ScanMeasureMoreInstrumentIndex only has to be set before the form is shown.
            InitializeComponent();
        }
        //  選擇Edge模式
        private void NegativeRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }
        //  確認
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Only Negative maps to 0; any other state of the radio pair, including neither being
            // checked, gives 1.
            int method = 0;
            // Stays false unless the stored value actually differs, so pressing Ok without a
            // change never disturbs the worker thread.
            bool Checkchange = false;
            if (NegativeRadioButton.Checked)
            {
                method = 0;
            }
            else
            {
                method = 1;
            }
            // The slot number for this instrument (1 to 3) picks which set of slot arrays to use,
            // and ScanMeasureMoreRowIndex[index] picks the row. Any other slot number stores
            // nothing and leaves Checkchange false, so the worker is not signalled either.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    // The old value is compared before it is overwritten. MultiFuncAdvanced and
                    // ChannelParameter.SimMethod always receive the same number, and
                    // TotalizerAdvanced_Load reads SimMethod when the dialog is reopened.
                    if (Global.ScanSlot1MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != method)
                    {
                        Checkchange = true;
                    }
                    Global.ScanSlot1MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = method;
                    Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod = method;
                    break;
                case 2:
                    // Same compare and store as slot 1, but on the slot 2 arrays.
                    if (Global.ScanSlot2MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != method)
                    {
                        Checkchange = true;
                    }
                    Global.ScanSlot2MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = method;
                    Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod = method;
                    break;
                case 3:
                    // Same compare and store as slot 1, but on the slot 3 arrays.
                    if (Global.ScanSlot3MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] != method)
                    {
                        Checkchange = true;
                    }
                    Global.ScanSlot3MultiFuncAdvanced[index, Global.ScanMeasureMoreRowIndex[index]] = method;
                    Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod = method;
                    break;
            }
            // While this instrument is scanning, or in demo mode, the new value is only stored in
            // the arrays and no worker is signalled.
            if (Global.ScanStartFlag[index] == false && Global.DemoTest == false)
            {
                if (Checkchange)
                {
                    // Instrument index 0 to 3 maps to ThreadWorker1 to ThreadWorker4 and
                    // Global.wk1 to wk4. Any other index skips the signal.
                    switch (index)
                    {
                        case 0:
                            // Setup request 5 is raised first. A paused worker is resumed before
                            // waiting, because the loop below ends only when the flag is moved
                            // away from 5.
                            ThreadWorker1.SetupFlag = 5;
                            if (ThreadWorker1.PauseFlag)
                            {
                                Global.wk1.Resume();
                            }
                            // The wait has no timeout. DoEvents keeps the UI pumping messages, but
                            // this handler does not return, and the dialog stays open, until the
                            // worker changes the flag.
                            while (ThreadWorker1.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;
                        case 1:
                            // Same signal-and-wait sequence as instrument 0, using ThreadWorker2
                            // and Global.wk2.
                            ThreadWorker2.SetupFlag = 5;
                            if (ThreadWorker2.PauseFlag)
                            {
                                Global.wk2.Resume();
                            }
                            while (ThreadWorker2.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;
                        case 2:
                            // Same signal-and-wait sequence as instrument 0, using ThreadWorker3
                            // and Global.wk3.
                            ThreadWorker3.SetupFlag = 5;
                            if (ThreadWorker3.PauseFlag)
                            {
                                Global.wk3.Resume();
                            }
                            while (ThreadWorker3.SetupFlag == 5)
                            {
                                Application.DoEvents();
                            }
                            break;
                        case 3:
                            // Same signal-and-wait sequence as instrument 0, using ThreadWorker4
                            // and Global.wk4.
                            ThreadWorker4.SetupFlag = 5;
                            if (ThreadWorker4.PauseFlag)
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
        //  恢復預設值
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // The default is the negative edge, method 0. Nothing is stored until Ok is pressed.
            NegativeRadioButton.Checked = true;
        }
        //  設定語言
        private void TotalizerAdvanced_Load(object sender, EventArgs e)
        {
            // Every later lookup in this form uses this index, both here and in OkButton_Click.
            index = Global.ScanMeasureMoreInstrumentIndex;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            // Global.Languare selects the fonts and texts for the controls. Any value other than
            // the two Chinese modes falls through to English.
            switch (Global.Languare)
            {
                case (int)Global.LanguareMode.繁體中文:
                    groupBox4.Font = Global.myFontCHT_9_75;
                    groupBox1.Font = Global.myFontCHT_9_75;
                    NegativeRadioButton.Font = Global.myFontCHT_9_75;
                    PositiveRadioButton.Font = Global.myFontCHT_9_75;
                    DefaultButton.Font = Global.myFontCHT_9_75;
                    OkButton.Font = Global.myFontCHT_9_75;
                    CancelButton.Font = Global.myFontCHT_9_75;
                    groupBox4.Text = "累加器設定";
                    groupBox1.Text = "邊緣模式";
                    NegativeRadioButton.Text = "負緣";
                    PositiveRadioButton.Text = "正緣";
                    DefaultButton.Text = "恢復預設值";
                    OkButton.Text = "確定";
                    CancelButton.Text = "取消";
                    break;
                case (int)Global.LanguareMode.简体中文:
                    groupBox4.Font = Global.myFontCHS_9_75;
                    groupBox1.Font = Global.myFontCHS_9_75;
                    NegativeRadioButton.Font = Global.myFontCHS_9_75;
                    PositiveRadioButton.Font = Global.myFontCHS_9_75;
                    DefaultButton.Font = Global.myFontCHS_9_75;
                    OkButton.Font = Global.myFontCHS_9_75;
                    CancelButton.Font = Global.myFontCHS_9_75;
                    groupBox4.Text = "累加器设定";
                    groupBox1.Text = "边缘模式";
                    NegativeRadioButton.Text = "负缘";
                    PositiveRadioButton.Text = "正缘";
                    DefaultButton.Text = "恢复默认值";
                    OkButton.Text = "确定";
                    CancelButton.Text = "取消";
                    break;
                case (int)Global.LanguareMode.English:
                default:
                    groupBox4.Font = Global.myFontArial_9_75;
                    groupBox1.Font = Global.myFontArial_9_75;
                    NegativeRadioButton.Font = Global.myFontArial_9_75;
                    PositiveRadioButton.Font = Global.myFontArial_9_75;
                    DefaultButton.Font = Global.myFontArial_9_75;
                    OkButton.Font = Global.myFontArial_9_75;
                    CancelButton.Font = Global.myFontArial_9_75;
                    groupBox4.Text = "Totalizer Setting";
                    groupBox1.Text = "Edge Mode";
                    NegativeRadioButton.Text = "Negative";
                    PositiveRadioButton.Text = "Positive";
                    DefaultButton.Text = "Restore Defaults";
                    OkButton.Text = "Ok";
                    CancelButton.Text = "Cancel";
                    break;
            }
            // Sets the form font and a caption that ends with the channel's CardNumberStr, then
            // checks the radio button for the stored SimMethod. For a slot outside 1 to 3, neither
            // radio button is checked and the caption keeps its designer text.
            switch (Global.ScanMeasureMoreSlotIndex[index])
            {
                case 1:
                    switch (Global.Languare)
                    {
                        case (int)Global.LanguareMode.繁體中文:
                            // The form font is set here as well as on each control, so it follows
                            // the same language choice.
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.简体中文:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.English:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    // Only 0 shows as Negative and any other stored value shows as Positive. For
                    // example, a stored 2 appears as Positive, and Ok then stores 1, which sets
                    // Checkchange.
                    if (Global.ScanSlot1ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod == 0)
                    {
                        NegativeRadioButton.Checked = true;
                    }
                    else
                    {
                        PositiveRadioButton.Checked = true;
                    }
                    break;
                case 2:
                    switch (Global.Languare)
                    {
                        case (int)Global.LanguareMode.繁體中文:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.简体中文:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.English:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    // Same caption and edge selection as slot 1, read from the slot 2 parameters.
                    if (Global.ScanSlot2ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod == 0)
                    {
                        NegativeRadioButton.Checked = true;
                    }
                    else
                    {
                        PositiveRadioButton.Checked = true;
                    }
                    break;
                case 3:
                    switch (Global.Languare)
                    {
                        case (int)Global.LanguareMode.繁體中文:
                            this.Font = Global.myFontCHT_9_75;
                            this.Text = "高級參數 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.简体中文:
                            this.Font = Global.myFontCHS_9_75;
                            this.Text = "高级参数 - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                        case (int)Global.LanguareMode.English:
                        default:
                            this.Font = Global.myFontArial_9_75;
                            this.Text = "Advanced Parameter - CH " + Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].CardNumberStr;
                            break;
                    }
                    // Same caption and edge selection as slot 1, read from the slot 3 parameters.
                    if (Global.ScanSlot3ChannelParameter[index, Global.ScanMeasureMoreRowIndex[index]].SimMethod == 0)
                    {
                        NegativeRadioButton.Checked = true;
                    }
                    else
                    {
                        PositiveRadioButton.Checked = true;
                    }
                    break;
            }
        }
    }
}
