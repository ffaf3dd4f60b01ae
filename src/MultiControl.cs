/*
 * Shows a small always-on-top control window for up to four instruments, built on shared state in
 * Global rather than on direct instrument access. Button clicks only raise request flags in
 * Global. timer1_Tick polls Global and then, in order, recomputes the enabled-channel totals,
 * refreshes the language-dependent captions, repaints each instrument row's status and buttons,
 * shows or hides rows by connection, and sets the All Start and All Stop buttons. The click
 * handlers check the totals the tick computes, so they act on counts at most one tick old. Loading
 * and closing the window adjust Global.MultiOpenWindowCount, and the width toggle uses the shared
 * Global.MultiInfoMoreFlag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.VisaNS;
using System.IO.Ports;

namespace DAQ_Data_Logger
{
    public partial class MultiControl : Form
    {
        /// <summary>
        /// Caches the last Global.Languare value applied to the captions, so the heavy
        /// font-and-text refresh in timer1_Tick runs only when the language changes. Holding -1
        /// forces that refresh on the first tick, as long as Global.Languare never holds -1 itself.
        /// </summary>
        private int LanguareSave = -1;
        /// <summary>
        /// Per-instrument count of enabled channels, summed across the four ScanSlot arrays at the
        /// instrument's index. A value of 0 disables that instrument's Start and Stop buttons and
        /// makes its click handlers ignore presses; the tick overwrites all four counts each time
        /// it runs.
        /// </summary>
        private int Instrument1EnableTotalCount = 0;
    	private int Instrument2EnableTotalCount = 0;
	    private int Instrument3EnableTotalCount = 0;
        private int Instrument4EnableTotalCount = 0;

        /// <summary>
        /// Only builds the designer layout; all Global-dependent setup waits for the Load event and
        /// the timer.
        /// </summary>
        public MultiControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requests a start of every instrument by raising a shared flag. Nothing in this class
        /// sets the flag back to false, so a second press before it is cleared elsewhere has no
        /// effect. Unlike the per-instrument buttons, this handler does not check the
        /// enabled-channel totals; it depends on timer1_Tick having disabled the button when every
        /// total is zero.
        /// </summary>
        private void InstrumentAllStarttoolStripButton_Click(object sender, EventArgs e)
        {
            // Test-before-set keeps a pending request as it is instead of rewriting it.
            if (Global.MultiAllStartSendFlag == false)
            {
                Global.MultiAllStartSendFlag = true;
            }
        }

        /// <summary>
        /// Stop counterpart of the All Start handler, with the same one-shot flag rule: the flag is
        /// only raised here and stays raised until other code clears it.
        /// </summary>
        private void InstrumentAllStoptoolStripButton_Click(object sender, EventArgs e)
        {
            if (Global.MultiAllStopSendFlag == false)
            {	
                Global.MultiAllStopSendFlag = true;
            }
        }

        /// <summary>
        /// Requests a start of instrument 1, slot 0 of Global.MultiStartSendFlag. Indexes 0 to 3
        /// map to instruments 1 to 4 throughout this class.
        /// </summary>
        private void Instrument1StarttoolStripButton_Click(object sender, EventArgs e)
        {
            // Two conditions must hold: no start request is already pending, and the instrument
            // has at least one enabled channel. This repeats the zero-count rule that timer1_Tick
            // applies to the button's Enabled state, which covers a click landing before the next
            // tick disables the button.
            if ((Global.MultiStartSendFlag[0] == false) && (Instrument1EnableTotalCount > 0))
            {
                Global.MultiStartSendFlag[0] = true;
            }
        }

        /// <summary>
        /// Stop request for instrument 1, using Global.MultiStopSendFlag with the same pending-flag
        /// and channel-count guard as the start handler.
        /// </summary>
        private void Instrument1StoptoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStopSendFlag[0] == false) && (Instrument1EnableTotalCount > 0))
            {
                Global.MultiStopSendFlag[0] = true;
            }
        }

        /// <summary>
        /// Instrument 2 start request, index 1, with the same guard pattern as instrument 1.
        /// </summary>
        private void Instrument2StarttoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStartSendFlag[1] == false) && (Instrument2EnableTotalCount > 0))
            {
                Global.MultiStartSendFlag[1] = true;
            }
        }

        /// <summary>
        /// Instrument 2 stop request, index 1; it is ignored while a stop is already pending or no
        /// channel is enabled.
        /// </summary>
        private void Instrument2StoptoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStopSendFlag[1] == false) && (Instrument2EnableTotalCount > 0))
            {
                Global.MultiStopSendFlag[1] = true;
            }
        }    

        /// <summary>
        /// Instrument 3 start request, index 2, gated by Instrument3EnableTotalCount.
        /// </summary>
        private void Instrument3StarttoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStartSendFlag[2] == false) && (Instrument3EnableTotalCount > 0))
            {
                Global.MultiStartSendFlag[2] = true;
            }
        }

        /// <summary>
        /// Instrument 3 stop request, index 2, gated by Instrument3EnableTotalCount.
        /// </summary>
        private void Instrument3StoptoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStopSendFlag[2] == false) && (Instrument3EnableTotalCount > 0))
            {
                Global.MultiStopSendFlag[2] = true;
            }
        }

        /// <summary>
        /// Instrument 4 start request, index 3, gated by Instrument4EnableTotalCount.
        /// </summary>
        private void Instrument4StarttoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStartSendFlag[3] == false) && (Instrument4EnableTotalCount > 0))
            {
                Global.MultiStartSendFlag[3] = true;
            }
        }

        /// <summary>
        /// Instrument 4 stop request, index 3, gated by Instrument4EnableTotalCount.
        /// </summary>
        private void Instrument4StoptoolStripButton_Click(object sender, EventArgs e)
        {
            if ((Global.MultiStopSendFlag[3] == false) && (Instrument4EnableTotalCount > 0))
            {
                Global.MultiStopSendFlag[3] = true;
            }
        }

        /// <summary>
        /// Prepares the window when it first loads: resets the language cache, counts this window
        /// as open, forces top-most mode, collapses to the narrow layout and computes the channel
        /// totals before the first button press can be checked.
        /// </summary>
        private void MultiControl_Load(object sender, EventArgs e)
        {
            // Resetting to -1 makes the next timer1_Tick apply fonts and captions for the current
            // language, even if the field already held a value.
            LanguareSave = -1;
            // Matched by the guarded decrement in MultiControl_FormClosed, so the shared count
            // tracks how many of these windows are open.
            Global.MultiOpenWindowCount++;

            // Index 1 is "ON". Setting it raises SelectedIndexChanged, and that handler is what
            // sets TopMost to true; the designer leaves the combo box with no selection, so
            // without this line TopMost would stay at its default.
            TopLeveltoolStripComboBox.SelectedIndex = 1;

            // The narrow view always starts collapsed and the ">>" caption matches it, so the next
            // MoreInfo click expands the window. The flag lives in Global, so this also resets
            // whatever state another window left there.
            Global.MultiInfoMoreFlag = false;
            Global.MultiInfoMoreFlag = false;
            MoreInfotoolStripButton.Text = ">>";
            // Height grows by 40 pixels per extra instrument row: 160 for one or two instruments,
            // 200 for three, 240 for four. Each row strip is 39 pixels tall inside a panel
            // starting at y = 40. The 400-pixel width crops each row to its leftmost items;
            // MoreInfo widens the window to 988 to show the rest.
            switch (Global.ConnectNumber)
            {
                case 3:
                    this.Size = new System.Drawing.Size(400, 200);
                    break;
                case 4:
                    this.Size = new System.Drawing.Size(400, 240);
                    break;
                default:
                    this.Size = new System.Drawing.Size(400, 160);
                    break;
            }

            // Sums the enabled channels of all four slots for each instrument. For example, slot
            // counts 8, 0, 4 and 0 for instrument 1 give a total of 12, which the tick later shows
            // as "1 (012)".
            Instrument1EnableTotalCount = Global.ScanSlot1EnableTotalChannel[0] + Global.ScanSlot2EnableTotalChannel[0] + Global.ScanSlot3EnableTotalChannel[0] + Global.ScanSlot4EnableTotalChannel[0];
            Instrument2EnableTotalCount = Global.ScanSlot1EnableTotalChannel[1] + Global.ScanSlot2EnableTotalChannel[1] + Global.ScanSlot3EnableTotalChannel[1] + Global.ScanSlot4EnableTotalChannel[1];
            Instrument3EnableTotalCount = Global.ScanSlot1EnableTotalChannel[2] + Global.ScanSlot2EnableTotalChannel[2] + Global.ScanSlot3EnableTotalChannel[2] + Global.ScanSlot4EnableTotalChannel[2];
            Instrument4EnableTotalCount = Global.ScanSlot1EnableTotalChannel[3] + Global.ScanSlot2EnableTotalChannel[3] + Global.ScanSlot3EnableTotalChannel[3] + Global.ScanSlot4EnableTotalChannel[3];
        }

        /// <summary>
        /// Undoes the open-window count taken in MultiControl_Load.
        /// </summary>
        private void MultiControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The guard keeps the shared counter from going below zero if this handler runs
            // without a matching Load increment.
            if (Global.MultiOpenWindowCount > 0)
            {
                Global.MultiOpenWindowCount--;
            }
        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer enables timer1 with no Interval set, so it ticks at the Windows Forms
        /// default of 100 ms on the UI thread, which lets it write control properties directly.
        /// Each tick rebuilds the whole view from Global. The order of the steps matters: a later
        /// step can override the Enabled state an earlier one set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The totals are recomputed every tick because Global can change its slot channel
            // counts while this window is open. Both the row captions and the click guards read
            // these fields.
            Instrument1EnableTotalCount = Global.ScanSlot1EnableTotalChannel[0] + Global.ScanSlot2EnableTotalChannel[0] + Global.ScanSlot3EnableTotalChannel[0] + Global.ScanSlot4EnableTotalChannel[0];
            Instrument2EnableTotalCount = Global.ScanSlot1EnableTotalChannel[1] + Global.ScanSlot2EnableTotalChannel[1] + Global.ScanSlot3EnableTotalChannel[1] + Global.ScanSlot4EnableTotalChannel[1];
            Instrument3EnableTotalCount = Global.ScanSlot1EnableTotalChannel[2] + Global.ScanSlot2EnableTotalChannel[2] + Global.ScanSlot3EnableTotalChannel[2] + Global.ScanSlot4EnableTotalChannel[2];
            Instrument4EnableTotalCount = Global.ScanSlot1EnableTotalChannel[3] + Global.ScanSlot2EnableTotalChannel[3] + Global.ScanSlot3EnableTotalChannel[3] + Global.ScanSlot4EnableTotalChannel[3];

            // Caption fonts and texts change only when the language differs from the cached one.
            // The status, start-method and end-method labels are reset on every tick below,
            // because their content changes with scan state.
            if (Global.Languare != LanguareSave)
            {
                // The cache is updated before the switch, so even an unknown language value is
                // recorded and is not reapplied on every tick.
                LanguareSave = Global.Languare;

                // Each branch pairs a font with a caption text so the characters render correctly.
                // The top-strip labels use the 11.25-point fonts; the per-row captions use the
                // 9.75-point ones.
                switch (Global.Languare)
                {
                    // Traditional Chinese branch: assigns the CHT fonts and captions to the
                    // top-strip labels and to all four rows' fixed captions.
                    case Global.LanguareIndexCHT:   // 繁體中文
                        AllInstrumenttoolStripLabel.Font = Global.myFontCHT_11_25;
                        TopLeveltoolStripLabel.Font = Global.myFontCHT_11_25;

                        AllInstrumenttoolStripLabel.Text = "全部儀器";
                        TopLeveltoolStripLabel.Text = "最上層:";

                        StatustoolStripLabel1.Font = Global.myFontCHT_9_75;
                        StatustoolStripLabel2.Font = Global.myFontCHT_9_75;
                        StatustoolStripLabel3.Font = Global.myFontCHT_9_75;
                        StatustoolStripLabel4.Font = Global.myFontCHT_9_75;

                        StatustoolStripLabel1.Text = "狀態:";
                        StatustoolStripLabel2.Text = "狀態:";
                        StatustoolStripLabel3.Text = "狀態:";
                        StatustoolStripLabel4.Text = "狀態:";

                        ScanCounttoolStripLabel1.Font = Global.myFontCHT_9_75;
                        ScanCounttoolStripLabel2.Font = Global.myFontCHT_9_75;
                        ScanCounttoolStripLabel3.Font = Global.myFontCHT_9_75;
                        ScanCounttoolStripLabel4.Font = Global.myFontCHT_9_75;

                        ScanCounttoolStripLabel1.Text = "掃描次數:";
                        ScanCounttoolStripLabel2.Text = "掃描次數:";
                        ScanCounttoolStripLabel3.Text = "掃描次數:";
                        ScanCounttoolStripLabel4.Text = "掃描次數:";

                        ScanStarttoolStripLabel1.Font = Global.myFontCHT_9_75;
                        ScanStarttoolStripLabel2.Font = Global.myFontCHT_9_75;
                        ScanStarttoolStripLabel3.Font = Global.myFontCHT_9_75;
                        ScanStarttoolStripLabel4.Font = Global.myFontCHT_9_75;

                        ScanStarttoolStripLabel1.Text = "掃描開始:";
                        ScanStarttoolStripLabel2.Text = "掃描開始:";
                        ScanStarttoolStripLabel3.Text = "掃描開始:";
                        ScanStarttoolStripLabel4.Text = "掃描開始:";

                        ScanEndtoolStripLabel1.Font = Global.myFontCHT_9_75;
                        ScanEndtoolStripLabel2.Font = Global.myFontCHT_9_75;
                        ScanEndtoolStripLabel3.Font = Global.myFontCHT_9_75;
                        ScanEndtoolStripLabel4.Font = Global.myFontCHT_9_75;

                        ScanEndtoolStripLabel1.Text = "掃描結束:";
                        ScanEndtoolStripLabel2.Text = "掃描結束:";
                        ScanEndtoolStripLabel3.Text = "掃描結束:";
                        ScanEndtoolStripLabel4.Text = "掃描結束:";

                        IntervaltoolStripLabel1.Font = Global.myFontCHT_9_75;
                        IntervaltoolStripLabel2.Font = Global.myFontCHT_9_75;
                        IntervaltoolStripLabel3.Font = Global.myFontCHT_9_75;
                        IntervaltoolStripLabel4.Font = Global.myFontCHT_9_75;

                        IntervaltoolStripLabel1.Text = "間隔:";
                        IntervaltoolStripLabel2.Text = "間隔:";
                        IntervaltoolStripLabel3.Text = "間隔:";
                        IntervaltoolStripLabel4.Text = "間隔:";

                        break;
                        
                    // Simplified Chinese branch: same set of labels as the CHT branch, with the
                    // CHS fonts and captions.
                    case Global.LanguareIndexCHS:   // 简体中文
                        AllInstrumenttoolStripLabel.Font = Global.myFontCHS_11_25;
                        TopLeveltoolStripLabel.Font = Global.myFontCHS_11_25;

                        AllInstrumenttoolStripLabel.Text = "全部仪器";
                        TopLeveltoolStripLabel.Text = "最上层:";

                        StatustoolStripLabel1.Font = Global.myFontCHS_9_75;
                        StatustoolStripLabel2.Font = Global.myFontCHS_9_75;
                        StatustoolStripLabel3.Font = Global.myFontCHS_9_75;
                        StatustoolStripLabel4.Font = Global.myFontCHS_9_75;

                        StatustoolStripLabel1.Text = "状态:";
                        StatustoolStripLabel2.Text = "状态:";
                        StatustoolStripLabel3.Text = "状态:";
                        StatustoolStripLabel4.Text = "状态:";

                        ScanCounttoolStripLabel1.Font = Global.myFontCHS_9_75;
                        ScanCounttoolStripLabel2.Font = Global.myFontCHS_9_75;
                        ScanCounttoolStripLabel3.Font = Global.myFontCHS_9_75;
                        ScanCounttoolStripLabel4.Font = Global.myFontCHS_9_75;

                        ScanCounttoolStripLabel1.Text = "扫描次数:";
                        ScanCounttoolStripLabel2.Text = "扫描次数:";
                        ScanCounttoolStripLabel3.Text = "扫描次数:";
                        ScanCounttoolStripLabel4.Text = "扫描次数:";

                        ScanStarttoolStripLabel1.Font = Global.myFontCHS_9_75;
                        ScanStarttoolStripLabel2.Font = Global.myFontCHS_9_75;
                        ScanStarttoolStripLabel3.Font = Global.myFontCHS_9_75;
                        ScanStarttoolStripLabel4.Font = Global.myFontCHS_9_75;

                        ScanStarttoolStripLabel1.Text = "扫描开始:";
                        ScanStarttoolStripLabel2.Text = "扫描开始:";
                        ScanStarttoolStripLabel3.Text = "扫描开始:";
                        ScanStarttoolStripLabel4.Text = "扫描开始:";

                        ScanEndtoolStripLabel1.Font = Global.myFontCHS_9_75;
                        ScanEndtoolStripLabel2.Font = Global.myFontCHS_9_75;
                        ScanEndtoolStripLabel3.Font = Global.myFontCHS_9_75;
                        ScanEndtoolStripLabel4.Font = Global.myFontCHS_9_75;

                        ScanEndtoolStripLabel1.Text = "扫描结束:";
                        ScanEndtoolStripLabel2.Text = "扫描结束:";
                        ScanEndtoolStripLabel3.Text = "扫描结束:";
                        ScanEndtoolStripLabel4.Text = "扫描结束:";

                        IntervaltoolStripLabel1.Font = Global.myFontCHS_9_75;
                        IntervaltoolStripLabel2.Font = Global.myFontCHS_9_75;
                        IntervaltoolStripLabel3.Font = Global.myFontCHS_9_75;
                        IntervaltoolStripLabel4.Font = Global.myFontCHS_9_75;

                        IntervaltoolStripLabel1.Text = "间隔:";
                        IntervaltoolStripLabel2.Text = "间隔:";
                        IntervaltoolStripLabel3.Text = "间隔:";
                        IntervaltoolStripLabel4.Text = "间隔:";

                        break;

                    // Any language index other than the two Chinese ones falls through to English,
                    // so an unexpected value still yields readable captions instead of leaving the
                    // old ones in place.
                    case Global.LanguareIndexENG:   // English
                    default:
                        AllInstrumenttoolStripLabel.Font = Global.myFontArialN_11_25;
                        TopLeveltoolStripLabel.Font = Global.myFontArialN_11_25;

                        AllInstrumenttoolStripLabel.Text = "All Instument";
                        TopLeveltoolStripLabel.Text = "Top Level :";

                        StatustoolStripLabel1.Font = Global.myFontArialN_9_75;
                        StatustoolStripLabel2.Font = Global.myFontArialN_9_75;
                        StatustoolStripLabel3.Font = Global.myFontArialN_9_75;
                        StatustoolStripLabel4.Font = Global.myFontArialN_9_75;

                        StatustoolStripLabel1.Text = "Status :";
                        StatustoolStripLabel2.Text = "Status :";
                        StatustoolStripLabel3.Text = "Status :";
                        StatustoolStripLabel4.Text = "Status :";

                        ScanCounttoolStripLabel1.Font = Global.myFontArialN_9_75;
                        ScanCounttoolStripLabel2.Font = Global.myFontArialN_9_75;
                        ScanCounttoolStripLabel3.Font = Global.myFontArialN_9_75;
                        ScanCounttoolStripLabel4.Font = Global.myFontArialN_9_75;

                        ScanCounttoolStripLabel1.Text = "Scan Count :";
                        ScanCounttoolStripLabel2.Text = "Scan Count :";
                        ScanCounttoolStripLabel3.Text = "Scan Count :";
                        ScanCounttoolStripLabel4.Text = "Scan Count :";

                        ScanStarttoolStripLabel1.Font = Global.myFontArialN_9_75;
                        ScanStarttoolStripLabel2.Font = Global.myFontArialN_9_75;
                        ScanStarttoolStripLabel3.Font = Global.myFontArialN_9_75;
                        ScanStarttoolStripLabel4.Font = Global.myFontArialN_9_75;

                        ScanStarttoolStripLabel1.Text = "Scan Start : ";
                        ScanStarttoolStripLabel2.Text = "Scan Start : ";
                        ScanStarttoolStripLabel3.Text = "Scan Start : ";
                        ScanStarttoolStripLabel4.Text = "Scan Start : ";

                        ScanEndtoolStripLabel1.Font = Global.myFontArialN_9_75;
                        ScanEndtoolStripLabel2.Font = Global.myFontArialN_9_75;
                        ScanEndtoolStripLabel3.Font = Global.myFontArialN_9_75;
                        ScanEndtoolStripLabel4.Font = Global.myFontArialN_9_75;

                        ScanEndtoolStripLabel1.Text = "Scan End :";
                        ScanEndtoolStripLabel2.Text = "Scan End :";
                        ScanEndtoolStripLabel3.Text = "Scan End :";
                        ScanEndtoolStripLabel4.Text = "Scan End :";

                        IntervaltoolStripLabel1.Font = Global.myFontArialN_9_75;
                        IntervaltoolStripLabel2.Font = Global.myFontArialN_9_75;
                        IntervaltoolStripLabel3.Font = Global.myFontArialN_9_75;
                        IntervaltoolStripLabel4.Font = Global.myFontArialN_9_75;

                        IntervaltoolStripLabel1.Text = "Interval :";
                        IntervaltoolStripLabel2.Text = "Interval :";
                        IntervaltoolStripLabel3.Text = "Interval :";
                        IntervaltoolStripLabel4.Text = "Interval :";
                        break;
                }
            }

            // Row 1 state. While a scan is flagged as started, Start is disabled and Stop is
            // enabled; otherwise the reverse. The status text is picked with pause taking
            // precedence over wait-stop, which takes precedence over plain running.
            if (Global.ScanStartFlag[0] == true)
            {
                // These Enabled values can still be overridden by the zero-channel check after the
                // status update, and again by the all-zero check at the end of the tick.
                Instrument1StarttoolStripButton.Enabled = false;
                Instrument1StoptoolStripButton.Enabled = true;
                // A paused scan shows the wait-start text even though ScanStartFlag is set, so
                // started-but-paused reads as waiting rather than running.
                switch (Global.ScanPauseFlag[0])
                {
                    case true:
                        switch (Global.Languare)
                        {
                            case Global.LanguareIndexCHT:   // 繁體中文
                                ScanStatustoolStripLabel1.Font = Global.myFontCHT_9_75;
                                ScanStatustoolStripLabel1.Text = "等待開始";
                                break;
                                
                            case Global.LanguareIndexCHS:   // 简体中文
                                ScanStatustoolStripLabel1.Font = Global.myFontCHS_9_75;
                                ScanStatustoolStripLabel1.Text = "等待开始";
                                break;

                            case Global.LanguareIndexENG:   // English
                            default:
                                ScanStatustoolStripLabel1.Font = Global.myFontArialN_9_75;
                                ScanStatustoolStripLabel1.Text = "Wait Start";
                                break;
                        }
                        break;
                        
                    default:
                        // Only reached when the scan is started and not paused: a pending
                        // wait-stop shows the wait-stop text, and otherwise the row shows the
                        // running "Start" text.
                        switch (Global.ScanWaitStopFlag[0])
                        {
                            case true:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel1.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel1.Text = "等待停止";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel1.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel1.Text = "等待停止";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel1.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel1.Text = "Wait Stop";
                                        break;
                                }
                                break;

                            default:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel1.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel1.Text = "開始";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel1.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel1.Text = "开始";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel1.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel1.Text = "Start";
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                // The not-started branch enables Start and shows the stopped text, regardless of
                // pause or wait-stop flags, since those are only consulted while a scan is
                // started.
                Instrument1StarttoolStripButton.Enabled = true;
                Instrument1StoptoolStripButton.Enabled = false;
                switch (Global.Languare)
                {
                    case Global.LanguareIndexCHT:   // 繁體中文
                        ScanStatustoolStripLabel1.Font = Global.myFontCHT_9_75;
                        ScanStatustoolStripLabel1.Text = "停止";
                        break;
                                
                    case Global.LanguareIndexCHS:   // 简体中文
                        ScanStatustoolStripLabel1.Font = Global.myFontCHS_9_75;
                        ScanStatustoolStripLabel1.Text = "停止";
                        break;

                    case Global.LanguareIndexENG:   // English
                    default:
                        ScanStatustoolStripLabel1.Font = Global.myFontArialN_9_75;
                        ScanStatustoolStripLabel1.Text = "Stop";
                        break;
                }
            }
            // Copies the shared scan counters and description strings into the row on every tick.
            // Formatting the count with an explicit en-US culture keeps the text independent of
            // the machine's regional settings.
            ScanSweepCounttoolStripLabel1.Text = Global.ScanSweepTotalCount[0].ToString(new System.Globalization.CultureInfo("en-US"));
            // The start, end and interval strings are shown as Global supplies them, already
            // formatted; only the fonts are chosen here, in the switch below.
            ScanStartMethodtoolStripLabel1.Text = Global.ScanStartMethodString[0];
            ScanEndMethodtoolStripLabel1.Text = Global.ScanEndMethodString[0];
            ScanIntervaltoolStripLabel1.Text = Global.ScanIntervalString[0];
            // The start-method and end-method fonts are set on every tick rather than only on a
            // language change, so they follow the current language whatever text Global puts in
            // them. The interval label keeps its designer font.
            switch (Global.Languare)
            {
                case Global.LanguareIndexCHT:   // 繁體中文
                    ScanStartMethodtoolStripLabel1.Font = Global.myFontCHT_9_75;
                    ScanEndMethodtoolStripLabel1.Font = Global.myFontCHT_9_75;
                    break;
                                
                case Global.LanguareIndexCHS:   // 简体中文
                    ScanStartMethodtoolStripLabel1.Font = Global.myFontCHS_9_75;
                    ScanEndMethodtoolStripLabel1.Font = Global.myFontCHS_9_75;
                    break;

                case Global.LanguareIndexENG:   // English
                default:
                    ScanStartMethodtoolStripLabel1.Font = Global.myFontArialN_9_75;
                    ScanEndMethodtoolStripLabel1.Font = Global.myFontArialN_9_75;
                    break;
            }

            // Placed after the running-state block so that an instrument with no enabled channels
            // has both buttons disabled even when the branch above just enabled one of them.
            if (Instrument1EnableTotalCount == 0)
            {
                Instrument1StarttoolStripButton.Enabled = false;
                Instrument1StoptoolStripButton.Enabled = false;
            }

            // Row 2 repeats row 1's logic using index 1 of ScanStartFlag, ScanPauseFlag and
            // ScanWaitStopFlag, and writes to the controls whose names end in 2.
            if (Global.ScanStartFlag[1] == true)
            {
                Instrument2StarttoolStripButton.Enabled = false;
                Instrument2StoptoolStripButton.Enabled = true;
                switch (Global.ScanPauseFlag[1])
                {
                    case true:
                        switch (Global.Languare)
                        {
                            case Global.LanguareIndexCHT:   // 繁體中文
                                ScanStatustoolStripLabel2.Font = Global.myFontCHT_9_75;
                                ScanStatustoolStripLabel2.Text = "等待開始";
                                break;
                                
                            case Global.LanguareIndexCHS:   // 简体中文
                                ScanStatustoolStripLabel2.Font = Global.myFontCHS_9_75;
                                ScanStatustoolStripLabel2.Text = "等待开始";
                                break;

                            case Global.LanguareIndexENG:   // English
                            default:
                                ScanStatustoolStripLabel2.Font = Global.myFontArialN_9_75;
                                ScanStatustoolStripLabel2.Text = "Wait Start";
                                break;
                        }
                        break;
                        
                    default:
                        switch (Global.ScanWaitStopFlag[1])
                        {
                            case true:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel2.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel2.Text = "等待停止";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel2.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel2.Text = "等待停止";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel2.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel2.Text = "Wait Stop";
                                        break;
                                }
                                break;

                            default:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel2.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel2.Text = "開始";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel2.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel2.Text = "开始";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel2.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel2.Text = "Start";
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                Instrument2StarttoolStripButton.Enabled = true;
                Instrument2StoptoolStripButton.Enabled = false;
                switch (Global.Languare)
                {
                    case Global.LanguareIndexCHT:   // 繁體中文
                        ScanStatustoolStripLabel2.Font = Global.myFontCHT_9_75;
                        ScanStatustoolStripLabel2.Text = "停止";
                        break;
                                
                    case Global.LanguareIndexCHS:   // 简体中文
                        ScanStatustoolStripLabel2.Font = Global.myFontCHS_9_75;
                        ScanStatustoolStripLabel2.Text = "停止";
                        break;

                    case Global.LanguareIndexENG:   // English
                    default:
                        ScanStatustoolStripLabel2.Font = Global.myFontArialN_9_75;
                        ScanStatustoolStripLabel2.Text = "Stop";
                        break;
                }
            }
            // Row 2 counters and strings, index 1 of the Global arrays, again formatted with an
            // explicit en-US culture.
            ScanSweepCounttoolStripLabel2.Text = Global.ScanSweepTotalCount[1].ToString(new System.Globalization.CultureInfo("en-US"));
            ScanStartMethodtoolStripLabel2.Text = Global.ScanStartMethodString[1];
            ScanEndMethodtoolStripLabel2.Text = Global.ScanEndMethodString[1];
            ScanIntervaltoolStripLabel2.Text = Global.ScanIntervalString[1];
            switch (Global.Languare)
            {
                case Global.LanguareIndexCHT:   // 繁體中文
                    ScanStartMethodtoolStripLabel2.Font = Global.myFontCHT_9_75;
                    ScanEndMethodtoolStripLabel2.Font = Global.myFontCHT_9_75;
                    break;
                                
                case Global.LanguareIndexCHS:   // 简体中文
                    ScanStartMethodtoolStripLabel2.Font = Global.myFontCHS_9_75;
                    ScanEndMethodtoolStripLabel2.Font = Global.myFontCHS_9_75;
                    break;

                case Global.LanguareIndexENG:   // English
                default:
                    ScanStartMethodtoolStripLabel2.Font = Global.myFontArialN_9_75;
                    ScanEndMethodtoolStripLabel2.Font = Global.myFontArialN_9_75;
                    break;
            }
            
            // Zero-channel override for row 2; it must stay after the running-state block to take
            // effect.
            if (Instrument2EnableTotalCount == 0)
            {
                Instrument2StarttoolStripButton.Enabled = false;
                Instrument2StoptoolStripButton.Enabled = false;
            }

            // Row 3 follows the same state-to-caption mapping, using index 2 of the scan flag
            // arrays.
            if (Global.ScanStartFlag[2] == true)
            {
                Instrument3StarttoolStripButton.Enabled = false;
                Instrument3StoptoolStripButton.Enabled = true;
                switch (Global.ScanPauseFlag[2])
                {
                    case true:
                        switch (Global.Languare)
                        {
                            case Global.LanguareIndexCHT:   // 繁體中文
                                ScanStatustoolStripLabel3.Font = Global.myFontCHT_9_75;
                                ScanStatustoolStripLabel3.Text = "等待開始";
                                break;
                                
                            case Global.LanguareIndexCHS:   // 简体中文
                                ScanStatustoolStripLabel3.Font = Global.myFontCHS_9_75;
                                ScanStatustoolStripLabel3.Text = "等待开始";
                                break;

                            case Global.LanguareIndexENG:   // English
                            default:
                                ScanStatustoolStripLabel3.Font = Global.myFontArialN_9_75;
                                ScanStatustoolStripLabel3.Text = "Wait Start";
                                break;
                        }
                        break;
                        
                    default:
                        switch (Global.ScanWaitStopFlag[2])
                        {
                            case true:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel3.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel3.Text = "等待停止";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel3.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel3.Text = "等待停止";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel3.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel3.Text = "Wait Stop";
                                        break;
                                }
                                break;

                            default:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel3.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel3.Text = "開始";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel3.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel3.Text = "开始";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel3.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel3.Text = "Start";
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                Instrument3StarttoolStripButton.Enabled = true;
                Instrument3StoptoolStripButton.Enabled = false;
                switch (Global.Languare)
                {
                    case Global.LanguareIndexCHT:   // 繁體中文
                        ScanStatustoolStripLabel3.Font = Global.myFontCHT_9_75;
                        ScanStatustoolStripLabel3.Text = "停止";
                        break;
                                
                    case Global.LanguareIndexCHS:   // 简体中文
                        ScanStatustoolStripLabel3.Font = Global.myFontCHS_9_75;
                        ScanStatustoolStripLabel3.Text = "停止";
                        break;

                    case Global.LanguareIndexENG:   // English
                    default:
                        ScanStatustoolStripLabel3.Font = Global.myFontArialN_9_75;
                        ScanStatustoolStripLabel3.Text = "Stop";
                        break;
                }
            }
            // Row 3 counters and strings, index 2 of the Global arrays.
            ScanSweepCounttoolStripLabel3.Text = Global.ScanSweepTotalCount[2].ToString(new System.Globalization.CultureInfo("en-US"));
            ScanStartMethodtoolStripLabel3.Text = Global.ScanStartMethodString[2];
            ScanEndMethodtoolStripLabel3.Text = Global.ScanEndMethodString[2];
            ScanIntervaltoolStripLabel3.Text = Global.ScanIntervalString[2];
            switch (Global.Languare)
            {
                case Global.LanguareIndexCHT:   // 繁體中文
                    ScanStartMethodtoolStripLabel3.Font = Global.myFontCHT_9_75;
                    ScanEndMethodtoolStripLabel3.Font = Global.myFontCHT_9_75;
                    break;
                                
                case Global.LanguareIndexCHS:   // 简体中文
                    ScanStartMethodtoolStripLabel3.Font = Global.myFontCHS_9_75;
                    ScanEndMethodtoolStripLabel3.Font = Global.myFontCHS_9_75;
                    break;

                case Global.LanguareIndexENG:   // English
                default:
                    ScanStartMethodtoolStripLabel3.Font = Global.myFontArialN_9_75;
                    ScanEndMethodtoolStripLabel3.Font = Global.myFontArialN_9_75;
                    break;
            }

            // Zero-channel override for row 3.
            if (Instrument3EnableTotalCount == 0)
            {
                Instrument3StarttoolStripButton.Enabled = false;
                Instrument3StoptoolStripButton.Enabled = false;
            }

            // Row 4 follows the same state-to-caption mapping, using index 3 of the scan flag
            // arrays.
            if (Global.ScanStartFlag[3] == true)
            {
                Instrument4StarttoolStripButton.Enabled = false;
                Instrument4StoptoolStripButton.Enabled = true;
                switch (Global.ScanPauseFlag[3])
                {
                    case true:
                        switch (Global.Languare)
                        {
                            case Global.LanguareIndexCHT:   // 繁體中文
                                ScanStatustoolStripLabel4.Font = Global.myFontCHT_9_75;
                                ScanStatustoolStripLabel4.Text = "等待開始";
                                break;
                                
                            case Global.LanguareIndexCHS:   // 简体中文
                                ScanStatustoolStripLabel4.Font = Global.myFontCHS_9_75;
                                ScanStatustoolStripLabel4.Text = "等待开始";
                                break;

                            case Global.LanguareIndexENG:   // English
                            default:
                                ScanStatustoolStripLabel4.Font = Global.myFontArialN_9_75;
                                ScanStatustoolStripLabel4.Text = "Wait Start";
                                break;
                        }
                        break;
                        
                    default:
                        switch (Global.ScanWaitStopFlag[3])
                        {
                            case true:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel4.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel4.Text = "等待停止";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel4.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel4.Text = "等待停止";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel4.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel4.Text = "Wait Stop";
                                        break;
                                }
                                break;

                            default:
                                switch (Global.Languare)
                                {
                                    case Global.LanguareIndexCHT:   // 繁體中文
                                        ScanStatustoolStripLabel4.Font = Global.myFontCHT_9_75;
                                        ScanStatustoolStripLabel4.Text = "開始";
                                        break;
                                
                                    case Global.LanguareIndexCHS:   // 简体中文
                                        ScanStatustoolStripLabel4.Font = Global.myFontCHS_9_75;
                                        ScanStatustoolStripLabel4.Text = "开始";
                                        break;

                                    case Global.LanguareIndexENG:   // English
                                    default:
                                        ScanStatustoolStripLabel4.Font = Global.myFontArialN_9_75;
                                        ScanStatustoolStripLabel4.Text = "Start";
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            else
            {
                Instrument4StarttoolStripButton.Enabled = true;
                Instrument4StoptoolStripButton.Enabled = false;
                switch (Global.Languare)
                {
                    case Global.LanguareIndexCHT:   // 繁體中文
                        ScanStatustoolStripLabel4.Font = Global.myFontCHT_9_75;
                        ScanStatustoolStripLabel4.Text = "停止";
                        break;
                                
                    case Global.LanguareIndexCHS:   // 简体中文
                        ScanStatustoolStripLabel4.Font = Global.myFontCHS_9_75;
                        ScanStatustoolStripLabel4.Text = "停止";
                        break;

                    case Global.LanguareIndexENG:   // English
                    default:
                        ScanStatustoolStripLabel4.Font = Global.myFontArialN_9_75;
                        ScanStatustoolStripLabel4.Text = "Stop";
                        break;
                }
            }
            // Row 4 counters and strings, index 3 of the Global arrays.
            ScanSweepCounttoolStripLabel4.Text = Global.ScanSweepTotalCount[3].ToString(new System.Globalization.CultureInfo("en-US"));
            ScanStartMethodtoolStripLabel4.Text = Global.ScanStartMethodString[3];
            ScanEndMethodtoolStripLabel4.Text = Global.ScanEndMethodString[3];
            ScanIntervaltoolStripLabel4.Text = Global.ScanIntervalString[3];
            switch (Global.Languare)
            {
                case Global.LanguareIndexCHT:   // 繁體中文
                    ScanStartMethodtoolStripLabel4.Font = Global.myFontCHT_9_75;
                    ScanEndMethodtoolStripLabel4.Font = Global.myFontCHT_9_75;
                    break;
                                
                case Global.LanguareIndexCHS:   // 简体中文
                    ScanStartMethodtoolStripLabel4.Font = Global.myFontCHS_9_75;
                    ScanEndMethodtoolStripLabel4.Font = Global.myFontCHS_9_75;
                    break;

                case Global.LanguareIndexENG:   // English
                default:
                    ScanStartMethodtoolStripLabel4.Font = Global.myFontArialN_9_75;
                    ScanEndMethodtoolStripLabel4.Font = Global.myFontArialN_9_75;
                    break;
            }

            // Zero-channel override for row 4.
            if (Instrument4EnableTotalCount == 0)
            {
                Instrument4StarttoolStripButton.Enabled = false;
                Instrument4StoptoolStripButton.Enabled = false;
            }


            // Each row strip is visible only while its connection flag is set. The panel has no
            // docking layout, so hiding a row leaves a gap at its fixed position rather than
            // moving the rows below it up.
            if (Global.ConnectFlag[0])
            {
                // Visible is written only when it differs from the wanted state, so a tick with no
                // change does not set the property again.
                if (!Instrument1ControltoolStrip.Visible)
                {
                    Instrument1ControltoolStrip.Visible = true;
                }
            }
            else
            {
                if (Instrument1ControltoolStrip.Visible)
                {
                    Instrument1ControltoolStrip.Visible = false;
                }
            }

            // Row 2 visibility follows Global.ConnectFlag[1].
            if (Global.ConnectFlag[1])
            {
                if (!Instrument2ControltoolStrip.Visible)
                {
                    Instrument2ControltoolStrip.Visible = true;
                }
            }
            else
            {
                if (Instrument2ControltoolStrip.Visible)
                {
                    Instrument2ControltoolStrip.Visible = false;
                }
            }

            if (Global.ConnectFlag[2])
            {
                if (!Instrument3ControltoolStrip.Visible)
                {
                    Instrument3ControltoolStrip.Visible = true;
                }
            }
            else
            {
                if (Instrument3ControltoolStrip.Visible)
                {
                    Instrument3ControltoolStrip.Visible = false;
                }
            }

            if (Global.ConnectFlag[3])
            {
                if (!Instrument4ControltoolStrip.Visible)
                {
                    Instrument4ControltoolStrip.Visible = true;
                }
            }
            else
            {
                if (Instrument4ControltoolStrip.Visible)
                {
                    Instrument4ControltoolStrip.Visible = false;
                }
            }

            // The "000" format pads the count to at least three digits: 5 shows as "1 (005)" and
            // 120 as "1 (120)". A count of 1000 or more is shown in full, not cut to three digits.
            // These captions are written every tick, regardless of language.
            Instrument1toolStripLabel.Text = "1 (" + Instrument1EnableTotalCount.ToString("000") + ")";
            Instrument2toolStripLabel.Text = "2 (" + Instrument2EnableTotalCount.ToString("000") + ")";
            Instrument3toolStripLabel.Text = "3 (" + Instrument3EnableTotalCount.ToString("000") + ")";
            Instrument4toolStripLabel.Text = "4 (" + Instrument4EnableTotalCount.ToString("000") + ")";

            // Chooses the All Start state by the number of connected instruments. For one to four
            // instruments, All Stop is always enabled; any other ConnectNumber disables both All
            // buttons.
            switch (Global.ConnectNumber)
            {
                // With one instrument, All Start simply mirrors that instrument: it is disabled
                // while instrument 1 is scanning. ScanStartAllFlag is not read in this case.
                case 1:
                    InstrumentAllStoptoolStripButton.Enabled = true;
                    if (Global.ScanStartFlag[0] == true)
                    {
                        InstrumentAllStarttoolStripButton.Enabled = false;
                    }
                    else
                    {
                        InstrumentAllStarttoolStripButton.Enabled = true;
                    }
                    break;

                // Two instruments. While a start-all is flagged in Global.ScanStartAllFlag, All
                // Start stays disabled as long as either instrument is scanning. When neither is
                // scanning, the button is re-enabled and the flag is cleared.
                case 2:
                    InstrumentAllStoptoolStripButton.Enabled = true;
                    if (Global.ScanStartAllFlag == true)
                    {
                        if ((Global.ScanStartFlag[0] == true) || (Global.ScanStartFlag[1] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                            // Clearing the flag here ends the start-all phase, so later ticks use
                            // the "every instrument scanning" test in the else branch instead.
                            Global.ScanStartAllFlag = false;
                        }
                    }
                    else
                    {
                        // With no start-all in progress, All Start is disabled only when both
                        // instruments are scanning, so it stays available to start whichever one
                        // is idle.
                        if ((Global.ScanStartFlag[0] == true) && (Global.ScanStartFlag[1] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                        }
                    }
                    break;

                // Three instruments, same two-phase rule. For example, with scan flags true,
                // false, true: if ScanStartAllFlag is set, All Start is disabled because at least
                // one instrument is running; if it is clear, All Start is enabled because not all
                // three are running. Once all three stop during a start-all, the button is
                // re-enabled and the flag cleared.
                case 3:
                    InstrumentAllStoptoolStripButton.Enabled = true;
                    if (Global.ScanStartAllFlag == true)
                    {
                        if ((Global.ScanStartFlag[0] == true) || (Global.ScanStartFlag[1] == true) || (Global.ScanStartFlag[2] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                            Global.ScanStartAllFlag = false;
                        }
                    }
                    else
                    {
                        if ((Global.ScanStartFlag[0] == true) && (Global.ScanStartFlag[1] == true) && (Global.ScanStartFlag[2] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                        }
                    }

                    break;

                // Four instruments, same rule extended to indexes 0 to 3: any running instrument
                // blocks All Start during a start-all, and only all four running blocks it
                // otherwise.
                case 4:
                    InstrumentAllStoptoolStripButton.Enabled = true;
                    if (Global.ScanStartAllFlag == true)
                    {
                        if ((Global.ScanStartFlag[0] == true) || (Global.ScanStartFlag[1] == true) || (Global.ScanStartFlag[2] == true) || (Global.ScanStartFlag[3] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                            Global.ScanStartAllFlag = false;
                        }
                    }
                    else
                    {
                        if ((Global.ScanStartFlag[0] == true) && (Global.ScanStartFlag[1] == true) && (Global.ScanStartFlag[2] == true) && (Global.ScanStartFlag[3] == true))
                        {
                            InstrumentAllStarttoolStripButton.Enabled = false;
                        }
                        else
                        {
                            InstrumentAllStarttoolStripButton.Enabled = true;
                        }
                    }
                    break;

                // A ConnectNumber of 0 or above 4 gives no All actions at all.
                default:
                    InstrumentAllStarttoolStripButton.Enabled = false;
                    InstrumentAllStoptoolStripButton.Enabled = false;
                    break;
            }

            // Final override, applied last so it beats every earlier Enabled assignment in this
            // tick: when no instrument has any enabled channel, all ten Start and Stop buttons are
            // disabled, including the All pair.
            if ((Instrument1EnableTotalCount == 0) && (Instrument2EnableTotalCount == 0) && (Instrument3EnableTotalCount == 0) && (Instrument4EnableTotalCount == 0))
            {
                InstrumentAllStarttoolStripButton.Enabled = false;
                InstrumentAllStoptoolStripButton.Enabled = false;

                Instrument1StarttoolStripButton.Enabled = false;
                Instrument2StarttoolStripButton.Enabled = false;
                Instrument3StarttoolStripButton.Enabled = false;
                Instrument4StarttoolStripButton.Enabled = false;

                Instrument1StoptoolStripButton.Enabled = false;
                Instrument2StoptoolStripButton.Enabled = false;
                Instrument3StoptoolStripButton.Enabled = false;
                Instrument4StoptoolStripButton.Enabled = false;
            }      
        }   

        /// <summary>
        /// Applies the Top Level choice. Load sets index 1, so the window opens top-most.
        /// </summary>
        private void TopLeveltoolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 0 ("OFF") clears TopMost. Index 1 and any other index, including -1 for
            // no selection, make the window top-most.
            switch (TopLeveltoolStripComboBox.SelectedIndex)
            {
                case 0:
                    this.TopMost = false;
                    break;

                default:
                    this.TopMost = true;
                    break;
            }
        }

        /// <summary>
        /// Toggles between the narrow window (400 wide) and the full-width window (988 wide). The
        /// height is kept by connection count and the button caption shows the direction of the
        /// next toggle.
        /// </summary>
        private void MoreInfotoolStripButton_Click(object sender, System.EventArgs e)
        {
            // The toggle state is Global.MultiInfoMoreFlag, not a field of this form, so a second
            // window of this kind sees and changes the same value.
            if (Global.MultiInfoMoreFlag == false)
            {
                Global.MultiInfoMoreFlag = true;
                // Same 160/200/240 height rule as in Load; only the width changes, to 988, which
                // uncovers the status, count, start, end and interval items that the narrow width
                // cuts off.
                switch (Global.ConnectNumber)
                {
                    case 3:
                        this.Size = new System.Drawing.Size(988, 200);
                        break;
                    case 4:
                        this.Size = new System.Drawing.Size(988, 240);
                        break;
                    default:
                        this.Size = new System.Drawing.Size(988, 160);
                        break;
                }
                MoreInfotoolStripButton.Text = "<<";
            }
            else
            {
                // Collapsing restores the Load-time size for the current connection count and sets
                // the ">>" caption back.
                Global.MultiInfoMoreFlag = false;
                switch (Global.ConnectNumber)
                {
                    case 3:
                        this.Size = new System.Drawing.Size(400, 200);
                        break;
                    case 4:
                        this.Size = new System.Drawing.Size(400, 240);
                        break;
                    default:
                        this.Size = new System.Drawing.Size(400, 160);
                        break;
                }
                MoreInfotoolStripButton.Text = ">>";
            }            
        }

        /// <summary>
        /// Gives the form keyboard focus when the mouse moves over its own surface. The tool strips
        /// and panel receive their own mouse events, so this fires only over the parts of the form
        /// they do not cover.
        /// </summary>
        private void MultiControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The Focused check avoids calling Focus on every mouse move once the form already has
            // focus.
            if (!(this.Focused)) this.Focus();
        }
    }
}
