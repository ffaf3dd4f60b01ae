/*
 * Handles a manual stop of data logging across up to four instrument slots, and custom-paints
 * grouped column headers on the slot-1 channel grid. The stop handler first raises per-slot
 * stop-button flags and resets the monitor read timing. For each connected slot that is scanning,
 * it then sets a wait-stop flag and pumps UI messages until other code clears that flag, before
 * resetting the slot's scan state and refreshing its grid, graph and histogram. All coordination
 * goes through static arrays on Global, indexed 0 to 3 for slots 1 to 4. The paint handler
 * reapplies localized header text on every repaint, draws four caption bands across the top half
 * of the header cells, and then sets a refresh-finished flag.
 */
using NationalInstruments.UI;
using NationalInstruments.VisaNS;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        //=======================================================================================
        // 手動停止
        private void toolStripStopButton_Click(object sender, System.EventArgs e)
        {
            // Set to true only when at least one slot was actually scanning and got stopped; it
            // decides whether the single confirmation message is shown at the end.
            Boolean DisplayMsg = false;

            // ScanAllStartFlag is cleared here only when ConnectNumber is exactly 1; for any other
            // count this handler leaves it untouched.
            if (Global.ConnectNumber == 1) { Global.ScanAllStartFlag = false; }

            // Every connected slot gets its stop-button flag raised before any slot is waited on.
            // The flags stay raised through all the waits, the delay and the message box, and are
            // lowered only at the very end of this handler.
            if (Global.ConnectFlag[0] == true) { Global.ScanStopButtonFlag[0] = true; }
            if (Global.ConnectFlag[1] == true) { Global.ScanStopButtonFlag[1] = true; }
            if (Global.ConnectFlag[2] == true) { Global.ScanStopButtonFlag[2] = true; }
            if (Global.ConnectFlag[3] == true) { Global.ScanStopButtonFlag[3] = true; }

            // All four slots get the same read interval of 10, connected or not. Their counters
            // are zeroed so the interval count starts again from the beginning.
            Global.ScanMonitorReadInterval[0] = 10;
            Global.ScanMonitorReadInterval[1] = 10;
            Global.ScanMonitorReadInterval[2] = 10;
            Global.ScanMonitorReadInterval[3] = 10;

            Global.ScanMonitorReadIntervalCount[0] = 0;
            Global.ScanMonitorReadIntervalCount[1] = 0;
            Global.ScanMonitorReadIntervalCount[2] = 0;
            Global.ScanMonitorReadIntervalCount[3] = 0;

            //===========================================================================
            // SLOT #1

            if ((Global.ResourceName[0] != null && Global.ResourceNameOk[0]) || Global.DemoTest)
            {
                // Only connected slots are processed. In demo mode the resource check passes even
                // when no resource name is set.
                if (Global.ConnectFlag[0] == true)
                {
                    // Only a slot with a running scan needs the stop handshake; an idle connected
                    // slot skips straight to the wait-start cleanup below.
                    if (Global.ScanStartFlag[0] == true)
                    {
                        // Handshake: the flag is raised here and this loop spins until some other
                        // code sets it back to false. The handler depends on that other code
                        // clearing it; until it does, control stays in this loop.
                        Global.ScanWaitStopFlag[0] = true;
                        while (Global.ScanWaitStopFlag[0] == true)
                        {
                            // DoEvents processes pending window messages while the loop spins, so
                            // other UI-thread handlers can run in the meantime and the form keeps
                            // repainting.
                            System.Windows.Forms.Application.DoEvents();
                        }
                        // The scan, pause and trigger states are cleared only after the handshake
                        // completes, so the slot is not marked idle while its scan is still
                        // winding down.
                        Global.ScanStartFlag[0] = false;
                        Global.ScanPauseFlag[0] = false;
                        Global.ScanTriggerFlag[0] = false;
                        // Invoke runs each delegate synchronously on the UI thread, and this
                        // handler already runs there. The grid refresh is passed true, the graph
                        // gets the slot's buffer count cast to int, and the histogram is updated
                        // with 0 only when histogram display is enabled.
                        this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh1), new object[] { true });
                        this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData1), new object[] { (int)GraphDataBufferCount[0] });
                        if (Global.HistogramDisplayEnable[0])
                        {
                            this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData1), new object[] { 0 });
                        }
                        // In People file-name mode, the saved manual file name is written back
                        // into the slot's file-name box.
                        if (Global.SaveFileNameMode[0] == (int)Global.SaveFileNameModeSelect.People)
                        {
                            SaveFileName1TextBox.Text = Global.SaveManualFileNameSave[0];
                        }
                        // Records that this slot's scan ended by a manual stop rather than another
                        // stop mode.
                        Global.ScanStopMode[0] = (int)Global.ScanStopModeSelect.Manual;
                        DisplayMsg = true;
                    }

                    // A slot that was only waiting to start logging has that wait cancelled. Slot
                    // 1 alone also re-enables the Start button if it is disabled; slots 2 to 4
                    // leave the button alone.
                    if (Global.DataLogWaitStartFlag[0] == true)
                    {
                        Global.DataLogWaitStartFlag[0] = false;
                        if (toolStripStartButton.Enabled == false)
                        {
                            toolStripStartButton.Enabled = true;
                        }
                    }
                    // Set for every connected slot that passed the resource check, whether or not
                    // it was scanning.
                    Global.ScanStopFlag[0] = true;
                }
            }

            //===========================================================================
            // SLOT #2

            if ((Global.ResourceName[1] != null && Global.ResourceNameOk[1]) || Global.DemoTest)
            {
                // Slot 2 follows the same sequence as slot 1, using index 1 together with the
                // slot-2 grid, graph, histogram and file-name box.
                if (Global.ConnectFlag[1] == true)
                {
                    if (Global.ScanStartFlag[1] == true)
                    {
                        // Same handshake as slot 1: control stays in this loop until other code
                        // clears the slot-2 wait-stop flag.
                        Global.ScanWaitStopFlag[1] = true;
                        while (Global.ScanWaitStopFlag[1] == true)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        Global.ScanStartFlag[1] = false;
                        Global.ScanPauseFlag[1] = false;
                        Global.ScanTriggerFlag[1] = false;
                        // These are synchronous UI-thread refreshes of the slot-2 views after its
                        // scan has stopped.
                        this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh2), new object[] { true });
                        this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData2), new object[] { (int)GraphDataBufferCount[1] });
                        if (Global.HistogramDisplayEnable[1])
                        {
                            this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData2), new object[] { 0 });
                        }
                        if (Global.SaveFileNameMode[1] == (int)Global.SaveFileNameModeSelect.People)
                        {
                            SaveFileName2TextBox.Text = Global.SaveManualFileNameSave[1];
                        }
                        Global.ScanStopMode[1] = (int)Global.ScanStopModeSelect.Manual;
                        DisplayMsg = true;
                    }

                    // Unlike slot 1, cancelling the wait-to-start here does not touch the Start
                    // button.
                    if (Global.DataLogWaitStartFlag[1] == true)
                    {
                        Global.DataLogWaitStartFlag[1] = false;
                    }
                    // Set for slot 2 whenever it is connected and passes the resource check.
                    Global.ScanStopFlag[1] = true;
                }
            }

            //===========================================================================
            // SLOT #3

            if ((Global.ResourceName[2] != null && Global.ResourceNameOk[2]) || Global.DemoTest)
            {
                // Slot 3 repeats the slot-1 sequence with index 2 and the slot-3 controls.
                if (Global.ConnectFlag[2] == true)
                {
                    if (Global.ScanStartFlag[2] == true)
                    {
                        // Slot 3 is handled only after slots 1 and 2 have each finished their own
                        // wait, so stops are acknowledged one slot after another.
                        Global.ScanWaitStopFlag[2] = true;
                        while (Global.ScanWaitStopFlag[2] == true)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        Global.ScanStartFlag[2] = false;
                        Global.ScanPauseFlag[2] = false;
                        Global.ScanTriggerFlag[2] = false;
                        // These are synchronous UI-thread refreshes of the slot-3 views after its
                        // scan has stopped.
                        this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh3), new object[] { true });
                        this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData3), new object[] { (int)GraphDataBufferCount[2] });
                        if (Global.HistogramDisplayEnable[2])
                        {
                            this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData3), new object[] { 0 });
                        }
                        if (Global.SaveFileNameMode[2] == (int)Global.SaveFileNameModeSelect.People)
                        {
                            SaveFileName3TextBox.Text = Global.SaveManualFileNameSave[2];
                        }
                        Global.ScanStopMode[2] = (int)Global.ScanStopModeSelect.Manual;
                        DisplayMsg = true;
                    }

                    // The Start button is not re-enabled for slot 3.
                    if (Global.DataLogWaitStartFlag[2] == true)
                    {
                        Global.DataLogWaitStartFlag[2] = false;
                    }
                    Global.ScanStopFlag[2] = true;
                }
            }

            //===========================================================================
            // SLOT #4

            if ((Global.ResourceName[3] != null && Global.ResourceNameOk[3]) || Global.DemoTest)
            {
                // Slot 4 repeats the slot-1 sequence with index 3 and the slot-4 controls.
                if (Global.ConnectFlag[3] == true)
                {
                    if (Global.ScanStartFlag[3] == true)
                    {
                        // Same handshake for slot 4: control stays in this loop until other code
                        // clears the slot-4 wait-stop flag.
                        Global.ScanWaitStopFlag[3] = true;
                        while (Global.ScanWaitStopFlag[3] == true)
                        {
                            System.Windows.Forms.Application.DoEvents();
                        }
                        Global.ScanStartFlag[3] = false;
                        Global.ScanPauseFlag[3] = false;
                        Global.ScanTriggerFlag[3] = false;
                        // These are synchronous UI-thread refreshes of the slot-4 views after its
                        // scan has stopped.
                        this.Invoke(new DataGridViewRefreshHandler(DataGridViewRefresh4), new object[] { true });
                        this.Invoke(new UpdateGraphicDataHandler(UpdateGraphicData4), new object[] { (int)GraphDataBufferCount[3] });
                        if (Global.HistogramDisplayEnable[3])
                        {
                            this.Invoke(new UpdateHistogramDataHandler(UpdateHistogramData4), new object[] { 0 });
                        }
                        if (Global.SaveFileNameMode[3] == (int)Global.SaveFileNameModeSelect.People)
                        {
                            SaveFileName4TextBox.Text = Global.SaveManualFileNameSave[3];
                        }
                        Global.ScanStopMode[3] = (int)Global.ScanStopModeSelect.Manual;
                        DisplayMsg = true;
                    }

                    // The Start button is not re-enabled for slot 4.
                    if (Global.DataLogWaitStartFlag[3] == true)
                    {
                        Global.DataLogWaitStartFlag[3] = false;
                    }
                    Global.ScanStopFlag[3] = true;
                }
            }

            // Called with 200 only after every slot has been processed, and before the
            // confirmation is shown.
            delay(200);
            // One message is shown no matter how many slots were stopped; if nothing was scanning,
            // no message appears.
            if (DisplayMsg)
            {
                // The language setting picks the message text. Any value other than Taiwan or
                // China falls through to English.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareSelect.Taiwan:
                        // MessageBoxOptions.DefaultDesktopOnly shows the box on the default
                        // desktop. The call blocks until the user presses OK, so the flag reset
                        // below waits for that.
                        MessageBox.Show("手動停止", "資訊", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        break;
                    case (int)Global.LanguareSelect.China:
                        MessageBox.Show("手动停止", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        break;
                    default:
                        MessageBox.Show("Manual Stop", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        break;
                }
                // Setting TopMost to true and then straight back to false brings the form to the
                // front after the message box without leaving it permanently on top.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }

            // The stop-button flags are lowered only now, after the waits, the delay and the
            // message, so they stay raised for the whole stop sequence.
            Global.ScanStopButtonFlag[0] = false;
            Global.ScanStopButtonFlag[1] = false;
            Global.ScanStopButtonFlag[2] = false;
            Global.ScanStopButtonFlag[3] = false;
        }

        // 自整標題 Paint
        private void Slot1dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Holds the first column index of the header group currently being drawn.
            int Index;
            Rectangle rect1, rect2, rect3, rect4, rect5, rect6, rect7, rect8, rect9, rect10;
            StringFormat StrFormat;
            // The pen's width is set to 2 inside each group before the cell outlines are drawn.
            Pen LinePen = new Pen(Color.LightGray);
            // Holds the four group captions in left-to-right column order: enable, measure, scale
            // and alarm.
            String[] StrLine = new String[4];

            // This runs on every paint, so the font and header texts are reassigned on each
            // repaint. Column groups are 0 to 2, 3 to 6, 7 to 10 and 11 to 15, matching the four
            // StrLine captions.
            switch (Global.Languare)
            {
                case (int)Global.LanguareSelect.Taiwan:
                    Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    StrLine = new String[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot1dataGridView1.Columns[0].HeaderText = "掃描";
                    Slot1dataGridView1.Columns[1].HeaderText = "通道";
                    Slot1dataGridView1.Columns[3].HeaderText = "功能";
                    Slot1dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView1.Columns[5].HeaderText = "速度";
                    Slot1dataGridView1.Columns[2].HeaderText = "標籤";
                    Slot1dataGridView1.Columns[6].HeaderText = "更多";
                    Slot1dataGridView1.Columns[7].HeaderText = "比例";
                    Slot1dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot1dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView1.Columns[10].HeaderText = "單位";
                    Slot1dataGridView1.Columns[11].HeaderText = "警報模式";
                    Slot1dataGridView1.Columns[12].HeaderText = "低";
                    Slot1dataGridView1.Columns[13].HeaderText = "高";
                    Slot1dataGridView1.Columns[14].HeaderText = "警報輸出";
                    Slot1dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                case (int)Global.LanguareSelect.China:
                    Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    StrLine = new String[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot1dataGridView1.Columns[0].HeaderText = "扫描";
                    Slot1dataGridView1.Columns[1].HeaderText = "通道";
                    Slot1dataGridView1.Columns[3].HeaderText = "功能";
                    Slot1dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView1.Columns[5].HeaderText = "速度";
                    Slot1dataGridView1.Columns[2].HeaderText = "标签";
                    Slot1dataGridView1.Columns[6].HeaderText = "更多";
                    Slot1dataGridView1.Columns[7].HeaderText = "比例";
                    Slot1dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot1dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView1.Columns[10].HeaderText = "单位";
                    Slot1dataGridView1.Columns[11].HeaderText = "警报模式";
                    Slot1dataGridView1.Columns[12].HeaderText = "低";
                    Slot1dataGridView1.Columns[13].HeaderText = "高";
                    Slot1dataGridView1.Columns[14].HeaderText = "警报输出";
                    Slot1dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                default:
                    Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    StrLine = new String[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot1dataGridView1.Columns[0].HeaderText = "Scan";
                    Slot1dataGridView1.Columns[1].HeaderText = "CH";
                    Slot1dataGridView1.Columns[3].HeaderText = "Function";
                    Slot1dataGridView1.Columns[4].HeaderText = "Range";
                    Slot1dataGridView1.Columns[5].HeaderText = "Speed";
                    Slot1dataGridView1.Columns[2].HeaderText = "Label";
                    Slot1dataGridView1.Columns[6].HeaderText = "More";
                    Slot1dataGridView1.Columns[7].HeaderText = "Scale";
                    Slot1dataGridView1.Columns[8].HeaderText = "Gain(M)";
                    Slot1dataGridView1.Columns[9].HeaderText = "Offset(B)";
                    Slot1dataGridView1.Columns[10].HeaderText = "Unit";
                    Slot1dataGridView1.Columns[11].HeaderText = "AlarmMode";
                    Slot1dataGridView1.Columns[12].HeaderText = "Low";
                    Slot1dataGridView1.Columns[13].HeaderText = "High";
                    Slot1dataGridView1.Columns[14].HeaderText = "AlatmOut";
                    Slot1dataGridView1.Columns[15].HeaderText = "More";
                    break;
            }

            // Any exception during drawing is reported in a localized message box, and the
            // refresh-finished flag is then left unset.
            try
            {
                // With no data source bound, no caption bands are drawn, but the refresh-finished
                // flag is still set.
                if (Slot1dataGridView1.DataSource != null)
                {
                    //===============================================================
                    // 通道啟用

                    Index = 0;                     // Column Index

                    // A row index of -1 addresses the column header cell. With cutOverflow set to
                    // true, each rectangle covers only the visible part of the cell. This group
                    // spans columns 0 to 2.
                    rect1 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect2 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect3 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    // The caption band is inset by 1 pixel and spans the summed widths minus 2
                    // over the top half minus 2. For example, at x 0 and y 0 with widths 40, 40
                    // and 80 and a height of 40, the band is at (1, 1) with a width of 158 and a
                    // height of 18.
                    rect1.X += 1;
                    rect1.Y += 1;
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width - 2;
                    rect1.Height = (rect1.Height / 2) - 2;
                    LinePen.Width = 2;
                    // The cell rectangles are fetched again because rect1 has already been
                    // changed. Each cell is outlined at full size before the band is filled over
                    // its top half.
                    rect4 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect5 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect6 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    e.Graphics.DrawRectangle(LinePen, rect4);
                    e.Graphics.DrawRectangle(LinePen, rect5);
                    e.Graphics.DrawRectangle(LinePen, rect6);
                    // Filling with the header back color paints over the top half of the outlines,
                    // which makes the caption read as one band across the whole group.
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Center;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(StrLine[0], Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rect1, StrFormat);

                    //===============================================================
                    // 量測參數

                    Index = 3;                     // Column Index

                    // The measure group spans four columns, 3 to 6, so four widths are summed.
                    rect1 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect2 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect3 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect4 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width - 2;
                    rect1.Height = (rect1.Height / 2) - 2;
                    LinePen.Width = 2;
                    rect5 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect6 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect7 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect8 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    e.Graphics.DrawRectangle(LinePen, rect5);
                    e.Graphics.DrawRectangle(LinePen, rect6);
                    e.Graphics.DrawRectangle(LinePen, rect7);
                    e.Graphics.DrawRectangle(LinePen, rect8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Center;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(StrLine[1], Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rect1, StrFormat);

                    //===============================================================
                    // 比例參數

                    Index = 7;                     // Column Index

                    // The scale group spans columns 7 to 10.
                    rect1 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect2 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect3 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect4 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width - 2;
                    rect1.Height = (rect1.Height / 2) - 2;
                    LinePen.Width = 2;
                    rect5 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect6 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect7 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect8 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    e.Graphics.DrawRectangle(LinePen, rect5);
                    e.Graphics.DrawRectangle(LinePen, rect6);
                    e.Graphics.DrawRectangle(LinePen, rect7);
                    e.Graphics.DrawRectangle(LinePen, rect8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Center;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(StrLine[2], Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rect1, StrFormat);

                    //===============================================================
                    // 警報參數

                    Index = 11;                     // Column Index

                    // The alarm group spans five columns, 11 to 15, so a fifth rectangle is summed
                    // here.
                    rect1 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect2 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect3 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect4 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    rect5 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 4, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width + rect5.Width - 2;
                    rect1.Height = (rect1.Height / 2) - 2;
                    LinePen.Width = 2;
                    rect6 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 0, -1, true);
                    rect7 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 1, -1, true);
                    rect8 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 2, -1, true);
                    rect9 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 3, -1, true);
                    rect10 = Slot1dataGridView1.GetCellDisplayRectangle(Index + 4, -1, true);
                    e.Graphics.DrawRectangle(LinePen, rect6);
                    e.Graphics.DrawRectangle(LinePen, rect7);
                    e.Graphics.DrawRectangle(LinePen, rect8);
                    e.Graphics.DrawRectangle(LinePen, rect9);
                    e.Graphics.DrawRectangle(LinePen, rect10);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    StrFormat = new StringFormat();
                    StrFormat.Alignment = StringAlignment.Center;
                    StrFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(StrLine[3], Slot1dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rect1, StrFormat);

                }
                // This is reached only if no exception was thrown, whether or not any bands were
                // drawn.
                Global.ScanSlot1ChannelRefreshFinishFlag[0] = true;
            }
            catch (Exception ex)
            {
                // The exception message is shown with a caption in the current language, falling
                // back to English.
                switch (Global.Languare)
                {
                    case (int)Global.LanguareSelect.Taiwan:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case (int)Global.LanguareSelect.China:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The same TopMost toggle as in the stop handler brings the form back to the front
                // after the error box.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
