/*
 * Draws grouped column headers for two channel-setup grids, Slot2dataGridView4 and
 * Slot3dataGridView1, from their Paint events. Each handler first sets the header font and the
 * sixteen column header texts in the language chosen by Global.Languare: 1 gives Traditional
 * Chinese, 2 Simplified Chinese, and any other value English. Then, if the grid has a DataSource,
 * it paints four caption banners across the top half of the header row, over columns 0–2, 3–6,
 * 7–10 and 11–15. After that it sets one entry of a Global refresh-finished flag array. On an
 * exception it shows a localized error box and calls FormTopMost through Invoke. The two handlers
 * differ only in the grid they draw on and in the flag entry they set.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Paint handler for Slot2dataGridView4. It runs each time the grid repaints and draws over
        /// what the grid has already painted. Because the texts and font are reassigned on every
        /// paint, a change to Global.Languare takes effect on the next repaint.
        /// </summary>
        private void Slot2dataGridView4_Paint(object sender, PaintEventArgs e)
        {
            // xA is the index of the first column in the group being drawn. r1 becomes that
            // group's banner rectangle, and r2–r5 hold the header-cell bounds of the other columns
            // in the group.
            int xA;
            Rectangle r1, r2, r3, r4, r5;
            StringFormat stringFormat;
            // One light-gray pen serves for all the cell outlines; its width is set to 2 before
            // each group's outlines are drawn.
            Pen p = new Pen(Color.LightGray);
            // Holds the four banner captions in drawing order: str[0] over columns 0–2, str[1]
            // over 3–6, str[2] over 7–10 and str[3] over 11–15.
            string[] str = new string[4];

            // This switch lies outside the try below, so an exception raised here, such as a
            // Columns index past the grid's column count, is not caught by this handler's catch.
            // It needs the grid to have at least 16 columns.
            switch(Global.Languare)
            {
                    case 1:
                    // The grid uses this font for its own header cells, and DrawString below uses
                    // it for the banners, so both sets of text match.
                    Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    str[0] = "通道啟用";
                    str[1] = "量測參數";
                    str[2] = "比例 (MX + B)";
                    str[3] = "警報參數";
                    // Column 2's text is set after columns 3–5. Each assignment targets an
                    // explicit index, so the order of these lines has no effect.
                    Slot2dataGridView4.Columns[0].HeaderText = "掃描";
                    Slot2dataGridView4.Columns[1].HeaderText = "通道";
                    Slot2dataGridView4.Columns[3].HeaderText = "功能";
                    Slot2dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot2dataGridView4.Columns[5].HeaderText = "速度";
                    Slot2dataGridView4.Columns[2].HeaderText = "標籤";
                    Slot2dataGridView4.Columns[6].HeaderText = "更多";
                    Slot2dataGridView4.Columns[7].HeaderText = "比例";
                    Slot2dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot2dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot2dataGridView4.Columns[10].HeaderText = "單位";
                    Slot2dataGridView4.Columns[11].HeaderText = "警報模式";
                    Slot2dataGridView4.Columns[12].HeaderText = "低";
                    Slot2dataGridView4.Columns[13].HeaderText = "高";
                    Slot2dataGridView4.Columns[14].HeaderText = "警報輸出";
                    Slot2dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                    case 2:
                    // Same layout as case 1, with the Simplified Chinese font and texts.
                    Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    str[0] = "通道启用";
                    str[1] = "量测参数";
                    str[2] = "比例 (MX + B)";
                    str[3] = "警报参数";
                    Slot2dataGridView4.Columns[0].HeaderText = "扫描";
                    Slot2dataGridView4.Columns[1].HeaderText = "通道";
                    Slot2dataGridView4.Columns[3].HeaderText = "功能";
                    Slot2dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot2dataGridView4.Columns[5].HeaderText = "速度";
                    Slot2dataGridView4.Columns[2].HeaderText = "标签";
                    Slot2dataGridView4.Columns[6].HeaderText = "更多";
                    Slot2dataGridView4.Columns[7].HeaderText = "比例";
                    Slot2dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot2dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot2dataGridView4.Columns[10].HeaderText = "单位";
                    Slot2dataGridView4.Columns[11].HeaderText = "警报模式";
                    Slot2dataGridView4.Columns[12].HeaderText = "低";
                    Slot2dataGridView4.Columns[13].HeaderText = "高";
                    Slot2dataGridView4.Columns[14].HeaderText = "警报输出";
                    Slot2dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                    default:
                    // Any Languare value other than 1 or 2 falls through to the English texts and
                    // the ArialN font.
                    Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    str[0] = "Channel Enable";
                    str[1] = "Measure Parameter";
                    str[2] = "Scale (MX + B)";
                    str[3] = "Alarm Parameter";
                    Slot2dataGridView4.Columns[0].HeaderText = "Scan";
                    Slot2dataGridView4.Columns[1].HeaderText = "CH";
                    Slot2dataGridView4.Columns[3].HeaderText = "Function";
                    Slot2dataGridView4.Columns[4].HeaderText = "Range";
                    Slot2dataGridView4.Columns[5].HeaderText = "Speed";
                    Slot2dataGridView4.Columns[2].HeaderText = "Label";
                    Slot2dataGridView4.Columns[6].HeaderText = "More";
                    Slot2dataGridView4.Columns[7].HeaderText = "Scale";
                    Slot2dataGridView4.Columns[8].HeaderText = "Gain(M)";
                    Slot2dataGridView4.Columns[9].HeaderText = "Offset(B)";
                    Slot2dataGridView4.Columns[10].HeaderText = "Unit";
                    Slot2dataGridView4.Columns[11].HeaderText = "AlarmMode";
                    Slot2dataGridView4.Columns[12].HeaderText = "Low";
                    Slot2dataGridView4.Columns[13].HeaderText = "High";
                    Slot2dataGridView4.Columns[14].HeaderText = "AlatmOut";
                    Slot2dataGridView4.Columns[15].HeaderText = "More";
                    break;
            }
            // Only the drawing and the flag update are guarded. An exception in any group stops
            // the remaining groups from being drawn and leaves the flag unset.
            try
            {
                // With no DataSource nothing is drawn, but execution still reaches the flag
                // assignment after this block, so the flag is set either way.
                if (Slot2dataGridView4.DataSource != null)
                {
                    xA = 0;
                    // A row index of -1 asks for the column header cell. With cutOverflow true,
                    // the rectangle is clipped to the visible part of the grid, and a column
                    // scrolled out of view gives an empty rectangle with zero width.
                    r1 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);

                    // The banner is inset by 1 pixel from the top-left and kept 2 pixels short of
                    // the group's full width, so it stays inside the border lines. Example: header
                    // cells at X 0 with widths 40, 50 and 60 and height 40 give a banner at (1,1)
                    // that is 148 wide and 18 high.
                    r1.X += 1;
                    r1.Y += 1;
                    r1.Width = r1.Width + r2.Width + r3.Width - 2;
                    // Integer division: a header height of 41 gives 41/2 - 2 = 18. The banner
                    // covers only the upper half of the header row.
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    // r1 has already been shifted and resized, so column 0's unaltered header
                    // bounds are fetched again for its outline. r2 and r3 are refetched here only
                    // for symmetry with them.
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    // Outlines are drawn before the fill. The fill then paints over the vertical
                    // lines between the cells in the top half, which makes the banner look like
                    // one merged cell while the lower half keeps each column's separator.
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);

                    // The fill uses the header background color, so whatever the grid painted in
                    // this top-half area is covered before the caption is drawn.
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    // Centers the caption both horizontally and vertically inside r1, so it sits
                    // in the middle of the merged banner.
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The caption takes the header ForeColor, which keeps it the same color as the
                    // grid's own header texts.
                    e.Graphics.DrawString(str[0], Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Second group: columns 3 to 6, four columns, captioned str[1].
                    xA = 3;
                    r1 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    // Four widths are added here, against three in the first group. Example:
                    // widths 60, 60, 50 and 50 give a banner 218 wide.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    // The outlines need unmodified bounds for all four columns, so the first one
                    // is fetched again after r1 was altered.
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);

                    // The fill again comes after the outlines so it hides the inner separators in
                    // the banner's half.
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[1], Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Third group: columns 7 to 10, four columns, captioned str[2]. Its code is
                    // the same as the second group's apart from the starting index.
                    xA = 7;
                    r1 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);

                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[2], Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Last group: columns 11 to 15, five columns, captioned str[3]. This reaches
                    // the last header index set above, so all sixteen columns fall under some
                    // banner.
                    xA = 11;
                    r1 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);
                    r5 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 4, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    // Five widths are added here. Example: widths 80, 50, 50, 70 and 40 give 290 -
                    // 2 = 288.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    r2 = Slot2dataGridView4.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 3, -1, true);
                    // r1 through r5 are all in use by this point, so a sixth rectangle is declared
                    // for the fifth column's outline.
                    Rectangle r6 = Slot2dataGridView4.GetCellDisplayRectangle(xA + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);

                    // This final fill covers the inner separators of columns 11–15 in the top
                    // half.
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[3], Slot2dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);
                }

                // Entry 3 of the Slot2 flag array is set after a paint pass finishes without an
                // exception, whether or not anything was drawn.
                Global.ScanSlot2ChannelRefreshFinishFlag[3] = true;

            }
            catch (System.Exception ex)
            {
                // Only the message box title is localized; the body is the exception's own
                // message.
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

                // Control.Invoke runs the delegate on the thread that owns the form and waits for
                // it to finish. Paint already runs on that thread, so the two calls execute in
                // turn, first with true and then with false.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// Paint handler for Slot3dataGridView1. Its texts, geometry and error handling match the
        /// Slot2 handler above. It differs only in the grid it draws on and in setting entry 0 of
        /// the Slot3 flag array.
        /// </summary>
        private void Slot3dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            int xA;
            Rectangle r1, r2, r3, r4, r5;
            StringFormat stringFormat;
            Pen p = new Pen(Color.LightGray);
            string[] str = new string[4];

            // As in the Slot2 handler, this switch sits before the try, and the grid must have at
            // least 16 columns for these index assignments to succeed.
            switch(Global.Languare)
            {
                    case 1:
                    // The Traditional Chinese font is applied to this grid's headers and is reused
                    // for its banner captions.
                    Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    str[0] = "通道啟用";
                    str[1] = "量測參數";
                    str[2] = "比例 (MX + B)";
                    str[3] = "警報參數";
                    Slot3dataGridView1.Columns[0].HeaderText = "掃描";
                    Slot3dataGridView1.Columns[1].HeaderText = "通道";
                    Slot3dataGridView1.Columns[3].HeaderText = "功能";
                    Slot3dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView1.Columns[5].HeaderText = "速度";
                    Slot3dataGridView1.Columns[2].HeaderText = "標籤";
                    Slot3dataGridView1.Columns[6].HeaderText = "更多";
                    Slot3dataGridView1.Columns[7].HeaderText = "比例";
                    Slot3dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView1.Columns[10].HeaderText = "單位";
                    Slot3dataGridView1.Columns[11].HeaderText = "警報模式";
                    Slot3dataGridView1.Columns[12].HeaderText = "低";
                    Slot3dataGridView1.Columns[13].HeaderText = "高";
                    Slot3dataGridView1.Columns[14].HeaderText = "警報輸出";
                    Slot3dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                    case 2:
                    // Simplified Chinese branch; the font and texts match the Slot2 handler's case
                    // 2.
                    Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    str[0] = "通道启用";
                    str[1] = "量测参数";
                    str[2] = "比例 (MX + B)";
                    str[3] = "警报参数";
                    Slot3dataGridView1.Columns[0].HeaderText = "扫描";
                    Slot3dataGridView1.Columns[1].HeaderText = "通道";
                    Slot3dataGridView1.Columns[3].HeaderText = "功能";
                    Slot3dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView1.Columns[5].HeaderText = "速度";
                    Slot3dataGridView1.Columns[2].HeaderText = "标签";
                    Slot3dataGridView1.Columns[6].HeaderText = "更多";
                    Slot3dataGridView1.Columns[7].HeaderText = "比例";
                    Slot3dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView1.Columns[10].HeaderText = "单位";
                    Slot3dataGridView1.Columns[11].HeaderText = "警报模式";
                    Slot3dataGridView1.Columns[12].HeaderText = "低";
                    Slot3dataGridView1.Columns[13].HeaderText = "高";
                    Slot3dataGridView1.Columns[14].HeaderText = "警报输出";
                    Slot3dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                    default:
                    // Any other language value selects the English texts and font.
                    Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    str[0] = "Channel Enable";
                    str[1] = "Measure Parameter";
                    str[2] = "Scale (MX + B)";
                    str[3] = "Alarm Parameter";
                    Slot3dataGridView1.Columns[0].HeaderText = "Scan";
                    Slot3dataGridView1.Columns[1].HeaderText = "CH";
                    Slot3dataGridView1.Columns[3].HeaderText = "Function";
                    Slot3dataGridView1.Columns[4].HeaderText = "Range";
                    Slot3dataGridView1.Columns[5].HeaderText = "Speed";
                    Slot3dataGridView1.Columns[2].HeaderText = "Label";
                    Slot3dataGridView1.Columns[6].HeaderText = "More";
                    Slot3dataGridView1.Columns[7].HeaderText = "Scale";
                    Slot3dataGridView1.Columns[8].HeaderText = "Gain(M)";
                    Slot3dataGridView1.Columns[9].HeaderText = "Offset(B)";
                    Slot3dataGridView1.Columns[10].HeaderText = "Unit";
                    Slot3dataGridView1.Columns[11].HeaderText = "AlarmMode";
                    Slot3dataGridView1.Columns[12].HeaderText = "Low";
                    Slot3dataGridView1.Columns[13].HeaderText = "High";
                    Slot3dataGridView1.Columns[14].HeaderText = "AlatmOut";
                    Slot3dataGridView1.Columns[15].HeaderText = "More";
                    break;
            }
            // Guards the drawing and the flag update only; the language setup above runs
            // unprotected.
            try
            {
                // An unbound grid skips all drawing but still reaches the flag assignment below.
                if (Slot3dataGridView1.DataSource != null)
                {
                    xA = 0;
                    // Header-cell bounds come from row -1 and are clipped to the visible area, so
                    // partly hidden columns add only their visible width to a banner.
                    r1 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    r1.Width = r1.Width + r2.Width + r3.Width - 2;
                    // Example: a header row 36 high gives a banner 36/2 - 2 = 16 pixels high,
                    // starting 1 pixel below the header's top.
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    // These are refetched because r1 now holds the shrunk banner, not column 0's
                    // full cell.
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);

                    // The fill is painted after the three outlines so the separators inside the
                    // first banner's half are hidden.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[0], Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Second group on this grid: columns 3 to 6 under str[1].
                    xA = 3;
                    r1 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    // Fresh bounds are fetched for the four column outlines, since r1 has become
                    // the banner.
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);

                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[1], Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Third group: columns 7 to 10 under str[2].
                    xA = 7;
                    r1 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);

                    // The fill after the outlines merges columns 7–10 visually in the top half.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[2], Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);

                    // Fourth group: columns 11 to 15 under str[3], the only group spanning five
                    // columns.
                    xA = 11;
                    r1 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);
                    r5 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 4, -1, true);

                    r1.X += 1;
                    r1.Y += 1;
                    // Example: five visible widths of 60 each give a banner 298 wide.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2;
                    r1.Height = (r1.Height) / 2 - 2;

                    p.Width = 2;
                    r2 = Slot3dataGridView1.GetCellDisplayRectangle(xA, -1, true);
                    r3 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 1, -1, true);
                    r4 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 2, -1, true);
                    r5 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 3, -1, true);
                    // An extra rectangle is needed for the fifth column because r2–r5 already hold
                    // columns 11 to 14.
                    Rectangle r6 = Slot3dataGridView1.GetCellDisplayRectangle(xA + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r2);
                    e.Graphics.DrawRectangle(p, r3);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);

                    // This final fill covers the separators between columns 11–15 in the top half
                    // before the last caption is drawn.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), r1);

                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str[3], Slot3dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot3dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), r1, stringFormat);
                }

                // Entry 0 of the Slot3 flag array is set once a paint pass completes without an
                // exception, including when the grid has no DataSource.
                Global.ScanSlot3ChannelRefreshFinishFlag[0] = true;

            }
            catch (System.Exception ex)
            {
                // Same localized error box as the Slot2 handler: the title follows Global.Languare
                // and the body is the exception text.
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

                // Runs FormTopMost on the form's thread, first with true and then with false,
                // after the error box has been closed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
    }
}
