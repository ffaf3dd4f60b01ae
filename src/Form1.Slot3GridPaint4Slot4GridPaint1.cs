/*
 * Custom header painting for two channel-setup grids, one for slot 3 and one for slot 4, each used
 * as a Paint handler. On every paint a handler first picks the header font and the text of each of
 * the 16 column headers from Global.Languare: 1 gives traditional Chinese, 2 gives simplified
 * Chinese, and any other value gives English. When the grid has a DataSource, the handler then
 * draws four group captions across the top half of the header row, over columns 0–2, 3–6, 7–10 and
 * 11–15. It then sets its own entry in a Global refresh-finish flag array. Both handlers use the
 * same layout arithmetic and the same error path, which shows a message box in the current
 * language and then calls FormTopMost through Invoke, first with true and then with false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

//Driver 32
using NationalInstruments.VisaNS;

//Data File

//Security (encryption/decryption)
using System.Security.Cryptography;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Paint handler for Slot3dataGridView4. The font and header texts are reapplied on every
        /// call, so a change to Global.Languare shows up on the next repaint with no other refresh
        /// code. The grid must have at least 16 columns, because indices 0 to 15 are addressed
        /// directly.
        /// </summary>
        private void Slot3dataGridView4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Index of the first column in the group being drawn. It is set to 0, 3, 7 and 11 in
            // turn, and every other column index in a group is an offset from it.
            int PaintI = 0;
            // In each group, r is reshaped into the merged caption band. r2 onward first supply
            // the widths of the following columns, and are then reused as unmodified copies of
            // each column's header cell for drawing outlines.
            Rectangle r;
            Rectangle r2;
            Rectangle r3;
            Rectangle r4;
            Rectangle r5;
            Rectangle r6;
            Rectangle r7;
            Rectangle r8;
            Rectangle r9;
            Rectangle r10;

            StringFormat sf;

            // One pen serves every outline. Its width is set to 2 before each group is drawn.
            Pen p = new Pen(Color.LightGray);

            // The four group captions, in drawing order: channel enable, measure parameters, scale
            // and alarm parameters. Index k is drawn over the k-th group.
            string[] ColumnNames = new string[4];

            // Global.Languare chooses the language. Cases 1 and 2 fill the caption array one
            // element at a time. Any other value, including 0 or an unexpected number, falls to
            // the English default.
            switch (Global.Languare)
            {
                case 1:
                    // The font is stored on the header style before any caption is drawn, because
                    // DrawString below reads the font back from that same style. Each language
                    // gets a font that suits its script.
                    Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ColumnNames[0] = "通道啟用";
                    ColumnNames[1] = "量測參數";
                    ColumnNames[2] = "比例 (MX + B)";
                    ColumnNames[3] = "警報參數";

                    // The per-column header texts are set here, outside the try block below. If
                    // the grid has fewer than 16 columns, the exception thrown here leaves the
                    // handler without the error message box and without setting the finish flag.
                    Slot3dataGridView4.Columns[0].HeaderText = "掃描";
                    Slot3dataGridView4.Columns[1].HeaderText = "通道";
                    Slot3dataGridView4.Columns[3].HeaderText = "功能";
                    Slot3dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView4.Columns[5].HeaderText = "速度";
                    Slot3dataGridView4.Columns[2].HeaderText = "標籤";
                    Slot3dataGridView4.Columns[6].HeaderText = "更多";
                    Slot3dataGridView4.Columns[7].HeaderText = "比例";
                    Slot3dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView4.Columns[10].HeaderText = "單位";
                    Slot3dataGridView4.Columns[11].HeaderText = "警報模式";
                    Slot3dataGridView4.Columns[12].HeaderText = "低";
                    Slot3dataGridView4.Columns[13].HeaderText = "高";
                    Slot3dataGridView4.Columns[14].HeaderText = "警報輸出";
                    Slot3dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                case 2:
                    Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ColumnNames[0] = "通道启用";
                    ColumnNames[1] = "量测参数";
                    ColumnNames[2] = "比例 (MX + B)";
                    ColumnNames[3] = "警报参数";

                    Slot3dataGridView4.Columns[0].HeaderText = "扫描";
                    Slot3dataGridView4.Columns[1].HeaderText = "通道";
                    Slot3dataGridView4.Columns[3].HeaderText = "功能";
                    Slot3dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView4.Columns[5].HeaderText = "速度";
                    Slot3dataGridView4.Columns[2].HeaderText = "标签";
                    Slot3dataGridView4.Columns[6].HeaderText = "更多";
                    Slot3dataGridView4.Columns[7].HeaderText = "比例";
                    Slot3dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView4.Columns[10].HeaderText = "单位";
                    Slot3dataGridView4.Columns[11].HeaderText = "警报模式";
                    Slot3dataGridView4.Columns[12].HeaderText = "低";
                    Slot3dataGridView4.Columns[13].HeaderText = "高";
                    Slot3dataGridView4.Columns[14].HeaderText = "警报输出";
                    Slot3dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                default:
                    Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    // The English case replaces the array with a new one of the same length, 4.
                    // Every index the drawing code uses therefore stays valid.
                    ColumnNames = new string[]{"Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter"};

                    Slot3dataGridView4.Columns[0].HeaderText = "Scan";
                    Slot3dataGridView4.Columns[1].HeaderText = "CH";
                    Slot3dataGridView4.Columns[3].HeaderText = "Function";
                    Slot3dataGridView4.Columns[4].HeaderText = "Range";
                    Slot3dataGridView4.Columns[5].HeaderText = "Speed";
                    Slot3dataGridView4.Columns[2].HeaderText = "Label";
                    Slot3dataGridView4.Columns[6].HeaderText = "More";
                    Slot3dataGridView4.Columns[7].HeaderText = "Scale";
                    Slot3dataGridView4.Columns[8].HeaderText = "Gain(M)";
                    Slot3dataGridView4.Columns[9].HeaderText = "Offset(B)";
                    Slot3dataGridView4.Columns[10].HeaderText = "Unit";
                    Slot3dataGridView4.Columns[11].HeaderText = "AlarmMode";
                    Slot3dataGridView4.Columns[12].HeaderText = "Low";
                    Slot3dataGridView4.Columns[13].HeaderText = "High";
                    Slot3dataGridView4.Columns[14].HeaderText = "AlatmOut";
                    Slot3dataGridView4.Columns[15].HeaderText = "More";
                    break;
            }

            // The try block covers the drawing and the finish flag, but not the language setup
            // above it.
            try
            {
                // Group captions are drawn only when a DataSource is bound. With none, the drawing
                // is skipped but the finish flag below is still set.
                if (Slot3dataGridView4.DataSource != null)
                {
                    // First group: columns 0 to 2, three cells under the channel-enable caption.
                    PaintI = 0;

                    // Row index -1 addresses the column header row. The true argument clips each
                    // rectangle to the part of the cell that is visible in the grid.
                    r = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    // The band is inset by one pixel and shrunk to the top half of the header.
                    // Example: a header 40 high at X 50, Y 0, with column widths 40, 60 and 70. r
                    // becomes X 51, Y 1, width 40+60+70-2 = 168, and height 40/2-2 = 18. Integer
                    // division means a height of 41 also gives 18.
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    // Each cell in the group gets its own 2-pixel light gray outline. These
                    // rectangles are fetched again because r has already been reshaped into the
                    // band.
                    p.Width = 2;
                    r4 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r5 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r6 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    // The fill comes after the outlines, so it paints over the dividers between
                    // the grouped cells in the top half and the group reads as one band. The outer
                    // edges lie outside the one-pixel inset and stay visible. A new SolidBrush is
                    // made for each fill from the header style's back color.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r);

                    // The caption is centered both ways inside r, so it sits in the middle of the
                    // top-half band, not of the whole header cell.
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // The caption is drawn with the header style's fore color and the font set by
                    // the language switch, so it matches the per-column texts.
                    e.Graphics.DrawString(ColumnNames[0], Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    // Second group: columns 3 to 6, four cells under the measure-parameter
                    // caption.
                    PaintI = 3;

                    r = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    // Four widths are summed here. Example: widths 80, 80, 60 and 50 give a band
                    // 80+80+60+50-2 = 268 pixels wide, starting one pixel right of column 3's left
                    // edge.
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r5 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r6 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r7 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r8 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[1], Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    // Third group: columns 7 to 10, the four scale cells. Column 11 is left out
                    // because it starts the alarm group.
                    PaintI = 7;

                    r = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r5 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r6 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r7 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r8 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[2], Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    // Fourth group: columns 11 to 15. It is the only five-column group, and the
                    // only one that reaches column 15, the last column this handler addresses.
                    PaintI = 11;

                    r = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r5 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 4, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    // Five widths are summed. The band's left edge and height come from column 11
                    // alone, and the other four columns only add width.
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r6 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI, -1, true);
                    r7 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r8 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r9 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r10 = Slot3dataGridView4.GetCellDisplayRectangle(PaintI + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.DrawRectangle(p, r9);
                    e.Graphics.DrawRectangle(p, r10);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[3], Slot3dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);
                }

                // The flag is set after the drawing finishes without an exception, and also when
                // no DataSource is bound. This handler sets index 3 of the slot 3 array. If
                // anything inside the try throws, the flag keeps its earlier value.
                Global.ScanSlot3ChannelRefreshFinishFlag[3] = true;
            }
            catch (Exception Message)
            {
                // Any exception from the drawing is shown with its message text, under a caption
                // in the current language. The language choice is the same three-way switch used
                // above.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Message.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Message.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Message.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // FormTopMost is called through the FormTopMostHandler delegate, first with true
                // and then with false. Invoke waits for each call to return, so the two calls
                // always run in that order on the UI thread.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        /// <summary>
        /// Paint handler for Slot4dataGridView1. It follows the same steps as the slot 3 handler,
        /// with the same column groups, texts and offsets. The one difference is the finish flag,
        /// which is index 0 of the slot 4 array.
        /// </summary>
        private void Slot4dataGridView1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int PaintI = 0;
            Rectangle r;
            Rectangle r2;
            Rectangle r3;
            Rectangle r4;
            Rectangle r5;
            Rectangle r6;
            Rectangle r7;
            Rectangle r8;
            Rectangle r9;
            Rectangle r10;

            StringFormat sf;

            Pen p = new Pen(Color.LightGray);

            // The array starts with four empty slots. The Chinese cases fill it one element at a
            // time, while the English case swaps in a new four-element array.
            string[] ColumnNames = new string[4];

            switch (Global.Languare)
            {
                case 1:
                    // The header font is set here as well as the texts, so a language switch
                    // changes both on the next paint of this grid.
                    Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ColumnNames[0] = "通道啟用";
                    ColumnNames[1] = "量測參數";
                    ColumnNames[2] = "比例 (MX + B)";
                    ColumnNames[3] = "警報參數";

                    // These assignments also run outside the try block. This grid also needs
                    // columns 0 to 15 to exist before it first paints.
                    Slot4dataGridView1.Columns[0].HeaderText = "掃描";
                    Slot4dataGridView1.Columns[1].HeaderText = "通道";
                    Slot4dataGridView1.Columns[3].HeaderText = "功能";
                    Slot4dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView1.Columns[5].HeaderText = "速度";
                    Slot4dataGridView1.Columns[2].HeaderText = "標籤";
                    Slot4dataGridView1.Columns[6].HeaderText = "更多";
                    Slot4dataGridView1.Columns[7].HeaderText = "比例";
                    Slot4dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView1.Columns[10].HeaderText = "單位";
                    Slot4dataGridView1.Columns[11].HeaderText = "警報模式";
                    Slot4dataGridView1.Columns[12].HeaderText = "低";
                    Slot4dataGridView1.Columns[13].HeaderText = "高";
                    Slot4dataGridView1.Columns[14].HeaderText = "警報輸出";
                    Slot4dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                case 2:
                    Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ColumnNames[0] = "通道启用";
                    ColumnNames[1] = "量测参数";
                    ColumnNames[2] = "比例 (MX + B)";
                    ColumnNames[3] = "警报参数";

                    Slot4dataGridView1.Columns[0].HeaderText = "扫描";
                    Slot4dataGridView1.Columns[1].HeaderText = "通道";
                    Slot4dataGridView1.Columns[3].HeaderText = "功能";
                    Slot4dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView1.Columns[5].HeaderText = "速度";
                    Slot4dataGridView1.Columns[2].HeaderText = "标签";
                    Slot4dataGridView1.Columns[6].HeaderText = "更多";
                    Slot4dataGridView1.Columns[7].HeaderText = "比例";
                    Slot4dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView1.Columns[10].HeaderText = "单位";
                    Slot4dataGridView1.Columns[11].HeaderText = "警报模式";
                    Slot4dataGridView1.Columns[12].HeaderText = "低";
                    Slot4dataGridView1.Columns[13].HeaderText = "高";
                    Slot4dataGridView1.Columns[14].HeaderText = "警报输出";
                    Slot4dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                default:
                    Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ColumnNames = new string[]{"Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter"};

                    Slot4dataGridView1.Columns[0].HeaderText = "Scan";
                    Slot4dataGridView1.Columns[1].HeaderText = "CH";
                    Slot4dataGridView1.Columns[3].HeaderText = "Function";
                    Slot4dataGridView1.Columns[4].HeaderText = "Range";
                    Slot4dataGridView1.Columns[5].HeaderText = "Speed";
                    Slot4dataGridView1.Columns[2].HeaderText = "Label";
                    Slot4dataGridView1.Columns[6].HeaderText = "More";
                    Slot4dataGridView1.Columns[7].HeaderText = "Scale";
                    Slot4dataGridView1.Columns[8].HeaderText = "Gain(M)";
                    Slot4dataGridView1.Columns[9].HeaderText = "Offset(B)";
                    Slot4dataGridView1.Columns[10].HeaderText = "Unit";
                    Slot4dataGridView1.Columns[11].HeaderText = "AlarmMode";
                    Slot4dataGridView1.Columns[12].HeaderText = "Low";
                    Slot4dataGridView1.Columns[13].HeaderText = "High";
                    Slot4dataGridView1.Columns[14].HeaderText = "AlatmOut";
                    Slot4dataGridView1.Columns[15].HeaderText = "More";
                    break;
            }
            try
            {
                // A grid without a DataSource gets only the language texts. The group bands are
                // drawn on the first paint after a DataSource is set.
                if (Slot4dataGridView1.DataSource != null)
                {
                    PaintI = 0;

                    r = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width - 2;
                    // Same half-height rule as in the slot 3 handler. With a header 36 pixels
                    // high, the band is 36/2-2 = 16 pixels high, starting one pixel below the
                    // header's top.
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r4 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r5 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r6 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    // The band's fill covers the inner dividers drawn just above it, which joins
                    // the three enable cells into one caption area.
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[0], Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    PaintI = 3;

                    // Measure group: the band starts at column 3's header cell and spans columns 3
                    // to 6.
                    r = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r5 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r6 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r7 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r8 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[1], Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    PaintI = 7;

                    // Scale group: columns 7 to 10. The band's width stops before column 11, the
                    // first alarm column.
                    r = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r5 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r6 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r7 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r8 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[2], Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);

                    PaintI = 11;

                    // Alarm group: columns 11 to 15. This needs the fifth pair of rectangles (r5
                    // for width, r10 for the outline), which no other group uses.
                    r = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r2 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r3 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r4 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r5 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 4, -1, true);
                    r.X = r.X + 1;
                    r.Y = r.Y + 1;
                    r.Width = r.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2;
                    r.Height = (r.Height / 2) - 2;

                    p.Width = 2;
                    r6 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI, -1, true);
                    r7 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 1, -1, true);
                    r8 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 2, -1, true);
                    r9 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 3, -1, true);
                    r10 = Slot4dataGridView1.GetCellDisplayRectangle(PaintI + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.DrawRectangle(p, r9);
                    e.Graphics.DrawRectangle(p, r10);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r);

                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColumnNames[3], Slot4dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot4dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r, sf);
                }

                // This handler sets index 0 of the slot 4 array, on the same terms as the slot 3
                // handler: after the drawing succeeds, or when no DataSource is bound.
                Global.ScanSlot4ChannelRefreshFinishFlag[0] = true;
            }
            catch (Exception Message)
            {
                // Error captions are chosen by the same Global.Languare switch used for the header
                // texts.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(Message.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(Message.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    default:
                        MessageBox.Show(Message.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // As in the slot 3 handler, FormTopMost runs first with true and then with false,
                // each call finishing before the next begins.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
