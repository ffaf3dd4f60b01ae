using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Language numbers as Global.Languare holds them: 0 English, 1 Traditional Chinese,
        /// 2 Simplified Chinese.
        /// </summary>
        public enum MultiLanguage
        {
            English = 0,
            Chinese_T = 1,
            Chinese_S = 2
        }

        /// <summary>
        /// Mono lays a tool strip text box out at the width of its text, not at the size its
        /// resources give it (an empty monitor or page box would be 0 wide), so that size is kept
        /// as the hosted text box's minimum.
        /// </summary>
        private static void KeepToolStripTextBoxSizes(Control parent, System.ComponentModel.ComponentResourceManager resources)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is ToolStrip strip)
                {
                    foreach (ToolStripItem item in strip.Items)
                    {
                        if (item is ToolStripTextBox box && resources.GetObject(box.Name + ".Size") is System.Drawing.Size size)
                            box.TextBox.MinimumSize = size;
                    }
                }
                KeepToolStripTextBoxSizes(control, resources);
            }
        }

        #region Record status (UpdateRecordStatus / UpdateRecordNumberStr)
        // Record state of instruments 1 to 4 (index 0 to 3), read and written by UpdateRecordStatus.
        private bool[] StartFlag = new bool[4];
        private DateTime startTime1 = DateTime.Now;
        private DateTime startTime2 = DateTime.Now;
        private DateTime startTime3 = DateTime.Now;
        private DateTime startTime4 = DateTime.Now;
        private int isSkipped1 = 0;
        private int isSkipped2 = 0;
        private int isSkipped3 = 0;
        private int isSkipped4 = 0;

        /// <summary>
        /// Logging state of one instrument for the record status labels.
        /// </summary>
        private class RecordConfig
        {
            public bool isLogging = false;
        }
        private RecordConfig Config1 = new RecordConfig();
        private RecordConfig Config2 = new RecordConfig();
        private RecordConfig Config3 = new RecordConfig();
        private RecordConfig Config4 = new RecordConfig();

        // Record status, record number/time labels and record buttons of instruments 1 to 4.
        private Label lblRecordStatus1 = new Label();
        private Label lblRecordStatus2 = new Label();
        private Label lblRecordStatus3 = new Label();
        private Label lblRecordStatus4 = new Label();
        private Label lblRecordNumber1 = new Label();
        private Label lblRecordNumber2 = new Label();
        private Label lblRecordNumber3 = new Label();
        private Label lblRecordNumber4 = new Label();
        private Button btnPause1 = new Button();
        private Button btnPause2 = new Button();
        private Button btnPause3 = new Button();
        private Button btnPause4 = new Button();

        /// <summary>
        /// Elapsed seconds as hours:minutes:seconds, e.g. 3725.4 gives "01:02:05". Hours go past
        /// 24 rather than wrapping.
        /// </summary>
        private string SecondToTimeStr(double second)
        {
            long total = (long)second;
            return (total / 3600).ToString("00") + ":" + ((total / 60) % 60).ToString("00") + ":" + (total % 60).ToString("00");
        }
        #endregion

        /// <summary>
        /// Opens the multi control window (start/stop of several instruments) under the same
        /// connection checks as the trend chart information window. One may be open at a time:
        /// MultiControl_Load counts it in Global.MultiOpenWindowCount and FormClosed counts it out.
        /// </summary>
        private void toolStripMultiControlButton_Click(object sender, EventArgs e)
        {
            if ((Global.ProductModelOkFlag[0] == true) || (Global.DemoTest == true))
            {
                if (Global.ConnectFlag[0] == true)
                {
                    if (Global.MultiOpenWindowCount == 0)
                    {
                        Global.MultiControlMDI = new MultiControl();
                        Global.MultiControlMDI.Show();
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case 1:
                                MessageBox.Show("視窗已經開啟", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            case 2:
                                MessageBox.Show("窗口已经开启", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            default:
                                MessageBox.Show("The window is already open", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                        }
                    }
                    return;
                }
            }
            switch (Global.Languare)
            {
                case 1:
                    MessageBox.Show("請先連線", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case 2:
                    MessageBox.Show("请先联机", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                default:
                    MessageBox.Show("Please Connect", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
        }

        /// <summary>
        /// Render routine of RenderImage1: redraws the window.
        /// </summary>
        private void Render_Method()
        {
            this.Refresh();
        }

        /// <summary>
        /// Keeps the system and the display awake while a scan or monitor runs.
        /// </summary>
        private static class SystemSleep
        {
            private const uint ES_SYSTEM_REQUIRED = 0x00000001;
            private const uint ES_DISPLAY_REQUIRED = 0x00000002;

            [DllImport("kernel32.dll")]
            private static extern uint SetThreadExecutionState(uint esFlags);

            /// <summary>
            /// Resets the system idle timer; with display true the display idle timer too.
            /// Where the system has no such call (kernel32 missing) there is no idle timer to
            /// reset.
            /// </summary>
            public static void ResetIdle(bool display)
            {
                try
                {
                    SetThreadExecutionState(display ? (ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED) : ES_SYSTEM_REQUIRED);
                }
                catch (DllNotFoundException)
                {
                }
                catch (EntryPointNotFoundException)
                {
                }
            }
        }

        public partial class ReadWriteScanParameter
        {
            // SCPI command being sent, reply read back, and the reply text expected.
            string WriteString;
            string QueryString;
            string str;
            // Channel setup of slots 1 to 3 kept over the *rst after an alarm.
            ScanChannelParameter[] ScanSlot1ChParaSave = new ScanChannelParameter[40];
            ScanChannelParameter[] ScanSlot2ChParaSave = new ScanChannelParameter[40];
            ScanChannelParameter[] ScanSlot3ChParaSave = new ScanChannelParameter[40];
        }
    }
}
