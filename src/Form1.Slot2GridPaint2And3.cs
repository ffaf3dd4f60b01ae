/*
 * Paints a two-level column header for two sibling grids, Slot2dataGridView2 and
 * Slot2dataGridView3, from their Paint events. Each handler first uses Global.Languare to pick a
 * header font and a caption set, and writes the per-column HeaderText for columns 0 to 15. Value 1
 * selects the Traditional Chinese set, 2 the Simplified Chinese set, and any other value the
 * English set. When the grid has a data source, the handler outlines each header cell and paints
 * four wide group captions across the top half of the header, spanning columns 0–2, 3–6, 7–10 and
 * 11–15. On success it sets this grid's slot in Global.ScanSlot2ChannelRefreshFinishFlag (index 1
 * for grid 2, index 2 for grid 3); on an exception it shows a localized error box and calls
 * FormTopMost with true and then false. The two handlers differ only in the grid they read and the
 * flag index they set, so a change to one normally needs the same change in the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Runs on every repaint of Slot2dataGridView2 and draws onto e.Graphics for that paint
        /// pass only, so the group band disappears at the next repaint unless this handler draws it
        /// again.
        /// </summary>
        private void Slot2dataGridView2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // ikk holds the first column index of the header group being drawn; it is set to 0, 3,
            // 7 and 11 in turn below.
            int ikk = 0;
            // ff ends up as the caption band of the current group; the other rectangles are
            // reused, first to measure column widths and then to hold single-cell outlines.
            Rectangle ff, ff2, ffm, ffj, ffm2, ffpluss;
            // Passed as the cutOverflow argument of GetCellDisplayRectangle, so each rectangle
            // covers only the visible part of its header cell; a partly scrolled-out column yields
            // a narrower rectangle and a hidden one an empty rectangle.
            bool aa22 = true;
            // One LightGray pen serves every outline; its width is set to 2 before the first
            // DrawRectangle call.
            Pen p = new Pen(Color.LightGray);
            // temp receives the four group captions in drawing order: temp[0] over columns 0–2,
            // temp[1] over 3–6, temp[2] over 7–10 and temp[3] over 11–15.
            string[] temp = new string[4];

            // Only 1 and 2 have their own branches; 0 and every other value share the English
            // branch, so an unexpected language index still yields a complete header. The font set
            // in each branch is the one DrawString uses below, so it has to be assigned before the
            // drawing steps.
            switch (Global.Languare)
            {
                case 0:
                default:
                    {
                        Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                        temp = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                        // Indexes up to 15 require a grid with at least 16 columns; these
                        // assignments run before the try block, so an out-of-range index here is
                        // not caught by the handler below.
                        this.Slot2dataGridView2.Columns[0].HeaderText = "Scan";
                        this.Slot2dataGridView2.Columns[1].HeaderText = "CH";
                        this.Slot2dataGridView2.Columns[3].HeaderText = "Function";
                        this.Slot2dataGridView2.Columns[4].HeaderText = "Range";
                        this.Slot2dataGridView2.Columns[5].HeaderText = "Speed";
                        this.Slot2dataGridView2.Columns[2].HeaderText = "Label";
                        this.Slot2dataGridView2.Columns[6].HeaderText = "More";

                        this.Slot2dataGridView2.Columns[7].HeaderText = "Scale";
                        this.Slot2dataGridView2.Columns[8].HeaderText = "Gain(M)";
                        this.Slot2dataGridView2.Columns[9].HeaderText = "Offset(B)";
                        this.Slot2dataGridView2.Columns[10].HeaderText = "Unit";

                        this.Slot2dataGridView2.Columns[11].HeaderText = "AlarmMode";
                        this.Slot2dataGridView2.Columns[12].HeaderText = "Low";
                        this.Slot2dataGridView2.Columns[13].HeaderText = "High";
                        this.Slot2dataGridView2.Columns[14].HeaderText = "AlatmOut";
                        this.Slot2dataGridView2.Columns[15].HeaderText = "More";
                    }
                    break;
                // Same column layout as the English branch, with Traditional Chinese captions and
                // font.
                case 1:
                    {
                        Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                        temp = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                        this.Slot2dataGridView2.Columns[0].HeaderText = "掃描";
                        this.Slot2dataGridView2.Columns[1].HeaderText = "通道";
                        this.Slot2dataGridView2.Columns[3].HeaderText = "功能";
                        this.Slot2dataGridView2.Columns[4].HeaderText = "檔位";
                        this.Slot2dataGridView2.Columns[5].HeaderText = "速度";
                        this.Slot2dataGridView2.Columns[2].HeaderText = "標籤";
                        this.Slot2dataGridView2.Columns[6].HeaderText = "更多";

                        this.Slot2dataGridView2.Columns[7].HeaderText = "比例";
                        this.Slot2dataGridView2.Columns[8].HeaderText = "增益(M)";
                        this.Slot2dataGridView2.Columns[9].HeaderText = "偏移(B)";
                        this.Slot2dataGridView2.Columns[10].HeaderText = "單位";

                        this.Slot2dataGridView2.Columns[11].HeaderText = "警報模式";
                        this.Slot2dataGridView2.Columns[12].HeaderText = "低";
                        this.Slot2dataGridView2.Columns[13].HeaderText = "高";
                        this.Slot2dataGridView2.Columns[14].HeaderText = "警報輸出";
                        this.Slot2dataGridView2.Columns[15].HeaderText = "更多";
                    }
                    break;
                // Same layout again, with Simplified Chinese captions and font.
                case 2:
                    {
                        Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                        temp = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                        this.Slot2dataGridView2.Columns[0].HeaderText = "扫描";
                        this.Slot2dataGridView2.Columns[1].HeaderText = "通道";
                        this.Slot2dataGridView2.Columns[3].HeaderText = "功能";
                        this.Slot2dataGridView2.Columns[4].HeaderText = "檔位";
                        this.Slot2dataGridView2.Columns[5].HeaderText = "速度";
                        this.Slot2dataGridView2.Columns[2].HeaderText = "标签";
                        this.Slot2dataGridView2.Columns[6].HeaderText = "更多";

                        this.Slot2dataGridView2.Columns[7].HeaderText = "比例";
                        this.Slot2dataGridView2.Columns[8].HeaderText = "增益(M)";
                        this.Slot2dataGridView2.Columns[9].HeaderText = "偏移(B)";
                        this.Slot2dataGridView2.Columns[10].HeaderText = "单位";

                        this.Slot2dataGridView2.Columns[11].HeaderText = "警报模式";
                        this.Slot2dataGridView2.Columns[12].HeaderText = "低";
                        this.Slot2dataGridView2.Columns[13].HeaderText = "高";
                        this.Slot2dataGridView2.Columns[14].HeaderText = "警报输出";
                        this.Slot2dataGridView2.Columns[15].HeaderText = "更多";
                    }
                    break;
            }
            // Only the drawing and the flag update sit inside the try; a failure stops drawing of
            // the remaining groups, leaves the flag untouched and goes to the message box.
            try
            {
                // Without a data source no band is drawn, but the flag below is still set to true.
                if (Slot2dataGridView2.DataSource != null)
                {
                    ikk = 0;
                    // Row index -1 addresses the column header row, so these calls return header
                    // cell rectangles in the grid's client coordinates.
                    ff = Slot2dataGridView2.GetCellDisplayRectangle(ikk, -1, aa22);
                    ff2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    // Moving one pixel right and down and trimming two pixels from the width keeps
                    // the band inside the cell outlines. Example: header cells 40, 50 and 60 wide
                    // give a band 40 + 50 + 60 - 2 = 148 pixels wide, starting one pixel right of
                    // column 0.
                    ff.X += 1;
                    ff.Y += 1;
                    ff.Width += ff2.Width + ffm.Width - 2;
                    // Integer division halves the height first, so a 45-pixel header yields 22 - 2
                    // = 20 pixels; the band covers only the upper part, and the lower part of each
                    // header cell is left as the grid drew it.
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    // The outlines use fresh single-cell rectangles, so ff, which now holds the
                    // widened band, is not disturbed.
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(0, -1, aa22);
                    ffm2 = Slot2dataGridView2.GetCellDisplayRectangle(0 + 1, -1, aa22);
                    ffpluss = Slot2dataGridView2.GetCellDisplayRectangle(0 + 2, -1, aa22);
                    // The outlines are drawn before the band is filled, and the fill then covers
                    // the cell borders inside the band. The top half therefore reads as one merged
                    // cell, while the lower half keeps its per-column borders.
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    // Filling with the header background colour hides whatever the grid painted in
                    // that area before the group caption is written.
                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    // Centring on both axes puts the caption in the middle of the band, whatever
                    // its width.
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[0], this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);
                    // The second group spans four columns, 3 to 6, so four widths are summed
                    // instead of three.
                    ikk = 3;
                    ff = Slot2dataGridView2.GetCellDisplayRectangle(ikk, -1, aa22);
                    ff2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    // Example: widths 60, 70, 60 and 40 give 230 - 2 = 228 pixels.
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    // The same variables are reloaded with single-cell rectangles for the
                    // outlines; ff's width was already computed, so the reuse does not change the
                    // band.
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk, -1, aa22);
                    ffpluss = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffm2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);

                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[1], this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);

                    // The third group spans columns 7 to 10 and follows the same steps in the same
                    // order: measure, outline, fill, caption.
                    ikk = 7;
                    ff = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ff2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ffpluss = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffm2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);

                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[2], this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);


                    // The last group spans five columns, 11 to 15, so a fifth rectangle is needed
                    // for both the width sum and the outlines.
                    ikk = 11;
                    ff = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ff2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ffpluss = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 4, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    // Example: five header cells 50 pixels wide give 250 - 2 = 248 pixels.
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width + ffpluss.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffm = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ffj = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm2 = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffpluss = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    // ffa is declared here because the four earlier variables already hold the
                    // outlines of columns 11 to 14.
                    Rectangle ffa = Slot2dataGridView2.GetCellDisplayRectangle(ikk + 4, -1, aa22);
                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffa);

                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[3], this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);
                }
                // Index 1 of the shared flag array belongs to this grid and is set after the
                // drawing, or straight away when there is no data source.
                Global.ScanSlot2ChannelRefreshFinishFlag[1] = true;
            }
            catch (Exception EE)
            {
                // The error caption follows the same language index as the headers, and unknown
                // values again fall back to English.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            // MessageBox.Show is modal, so this paint handler does not continue
                            // until the user dismisses the box.
                            MessageBox.Show(EE.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    case 1:
                        {
                            MessageBox.Show(EE.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    case 2:
                        {
                            MessageBox.Show(EE.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                }

                // FormTopMost is invoked with true and then with false, in that order, after the
                // box closes.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Mirrors Slot2dataGridView2_Paint step for step for Slot2dataGridView3; only the grid it
        /// reads and the flag index it sets (2 instead of 1) differ.
        /// </summary>
        private void Slot2dataGridView3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int ikk = 0;
            Rectangle ff, ff2, ffm, ffj, ffm2, ffpluss;
            // As in the other handler, true clips each header rectangle to the visible part of its
            // cell, so the band shrinks when columns scroll out of view.
            bool aa22 = true;
            Pen p = new Pen(Color.LightGray);
            string[] temp = new string[4];

            // A language value such as 5 matches no explicit case and lands in the English branch,
            // giving headers "Scan", "CH", "Label" and so on.
            switch (Global.Languare)
            {
                case 0:
                default:
                    {
                        Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                        temp = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                        // Column 2's text is assigned after columns 3 to 5 in every branch; the
                        // order of these assignments does not change the result.
                        this.Slot2dataGridView3.Columns[0].HeaderText = "Scan";
                        this.Slot2dataGridView3.Columns[1].HeaderText = "CH";
                        this.Slot2dataGridView3.Columns[3].HeaderText = "Function";
                        this.Slot2dataGridView3.Columns[4].HeaderText = "Range";
                        this.Slot2dataGridView3.Columns[5].HeaderText = "Speed";
                        this.Slot2dataGridView3.Columns[2].HeaderText = "Label";
                        this.Slot2dataGridView3.Columns[6].HeaderText = "More";

                        this.Slot2dataGridView3.Columns[7].HeaderText = "Scale";
                        this.Slot2dataGridView3.Columns[8].HeaderText = "Gain(M)";
                        this.Slot2dataGridView3.Columns[9].HeaderText = "Offset(B)";
                        this.Slot2dataGridView3.Columns[10].HeaderText = "Unit";

                        this.Slot2dataGridView3.Columns[11].HeaderText = "AlarmMode";
                        this.Slot2dataGridView3.Columns[12].HeaderText = "Low";
                        this.Slot2dataGridView3.Columns[13].HeaderText = "High";
                        this.Slot2dataGridView3.Columns[14].HeaderText = "AlatmOut";
                        this.Slot2dataGridView3.Columns[15].HeaderText = "More";
                    }
                    break;
                case 1:
                    {
                        Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                        temp = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                        this.Slot2dataGridView3.Columns[0].HeaderText = "掃描";
                        this.Slot2dataGridView3.Columns[1].HeaderText = "通道";
                        this.Slot2dataGridView3.Columns[3].HeaderText = "功能";
                        this.Slot2dataGridView3.Columns[4].HeaderText = "檔位";
                        this.Slot2dataGridView3.Columns[5].HeaderText = "速度";
                        this.Slot2dataGridView3.Columns[2].HeaderText = "標籤";
                        this.Slot2dataGridView3.Columns[6].HeaderText = "更多";

                        this.Slot2dataGridView3.Columns[7].HeaderText = "比例";
                        this.Slot2dataGridView3.Columns[8].HeaderText = "增益(M)";
                        this.Slot2dataGridView3.Columns[9].HeaderText = "偏移(B)";
                        this.Slot2dataGridView3.Columns[10].HeaderText = "單位";

                        this.Slot2dataGridView3.Columns[11].HeaderText = "警報模式";
                        this.Slot2dataGridView3.Columns[12].HeaderText = "低";
                        this.Slot2dataGridView3.Columns[13].HeaderText = "高";
                        this.Slot2dataGridView3.Columns[14].HeaderText = "警報輸出";
                        this.Slot2dataGridView3.Columns[15].HeaderText = "更多";
                    }
                    break;
                case 2:
                    {
                        Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                        temp = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                        this.Slot2dataGridView3.Columns[0].HeaderText = "扫描";
                        this.Slot2dataGridView3.Columns[1].HeaderText = "通道";
                        this.Slot2dataGridView3.Columns[3].HeaderText = "功能";
                        this.Slot2dataGridView3.Columns[4].HeaderText = "檔位";
                        this.Slot2dataGridView3.Columns[5].HeaderText = "速度";
                        this.Slot2dataGridView3.Columns[2].HeaderText = "标签";
                        this.Slot2dataGridView3.Columns[6].HeaderText = "更多";

                        this.Slot2dataGridView3.Columns[7].HeaderText = "比例";
                        this.Slot2dataGridView3.Columns[8].HeaderText = "增益(M)";
                        this.Slot2dataGridView3.Columns[9].HeaderText = "偏移(B)";
                        this.Slot2dataGridView3.Columns[10].HeaderText = "单位";

                        this.Slot2dataGridView3.Columns[11].HeaderText = "警报模式";
                        this.Slot2dataGridView3.Columns[12].HeaderText = "低";
                        this.Slot2dataGridView3.Columns[13].HeaderText = "高";
                        this.Slot2dataGridView3.Columns[14].HeaderText = "警报输出";
                        this.Slot2dataGridView3.Columns[15].HeaderText = "更多";
                    }
                    break;
            }
            // An exception inside this block skips the assignment to index 2, so the flag keeps
            // whatever value it had before this pass.
            try
            {
                // With a null DataSource only the header texts and the flag are updated.
                if (Slot2dataGridView3.DataSource != null)
                {
                    ikk = 0;
                    // Column indexes 0, 1 and 2 with row -1 give the first three header cells;
                    // their widths are added into ff to span the first group.
                    ff = Slot2dataGridView3.GetCellDisplayRectangle(ikk, -1, aa22);
                    ff2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ff.X += 1;
                    ff.Y += 1;
                    ff.Width += ff2.Width + ffm.Width - 2;
                    // Example: a 30-pixel header gives 15 - 2 = 13 pixels of band height, leaving
                    // the rest of each header cell to the grid's own rendering.
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(0, -1, aa22);
                    ffm2 = Slot2dataGridView3.GetCellDisplayRectangle(0 + 1, -1, aa22);
                    ffpluss = Slot2dataGridView3.GetCellDisplayRectangle(0 + 2, -1, aa22);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    // This fill must come after the outlines; in the reverse order the 2-pixel
                    // cell borders would cross the caption band.
                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[0], this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);
                    // The second group starts at column 3 and spans four columns.
                    ikk = 3;
                    ff = Slot2dataGridView3.GetCellDisplayRectangle(ikk, -1, aa22);
                    ff2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    // Example: widths 55, 65, 70 and 50 give 240 - 2 = 238 pixels for the band.
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk, -1, aa22);
                    ffpluss = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffm2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);

                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[1], this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);

                    // The third group, columns 7 to 10, repeats the four-column sequence.
                    ikk = 7;
                    ff = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ff2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ffpluss = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffm2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);

                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[2], this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);


                    // The fourth group covers five columns, 11 to 15, the widest span of the four.
                    ikk = 11;
                    ff = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ff2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    ffpluss = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 4, -1, aa22);
                    ff.X = ff.X + 1;
                    ff.Y = ff.Y + 1;
                    ff.Width = ff.Width + ff2.Width + ffm.Width + ffj.Width + ffpluss.Width - 2;
                    ff.Height = Convert.ToInt32(ff.Height / 2) - 2;
                    p.Width = 2;
                    ffm = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 0, -1, aa22);
                    ffj = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 1, -1, aa22);
                    ffm2 = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 2, -1, aa22);
                    ffpluss = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 3, -1, aa22);
                    // A fifth rectangle variable is needed because the other four already hold the
                    // outlines of columns 11 to 14.
                    Rectangle ffa = Slot2dataGridView3.GetCellDisplayRectangle(ikk + 4, -1, aa22);
                    e.Graphics.DrawRectangle(p, ffm);
                    e.Graphics.DrawRectangle(p, ffj);
                    e.Graphics.DrawRectangle(p, ffm2);
                    e.Graphics.DrawRectangle(p, ffpluss);
                    e.Graphics.DrawRectangle(p, ffa);

                    e.Graphics.FillRectangle(new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), ff);
                    strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(temp[3], this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.Slot2dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), ff, strFormat);
                }
                // Index 2 marks this grid's header refresh as complete; grid 2's handler uses
                // index 1 of the same array.
                Global.ScanSlot2ChannelRefreshFinishFlag[2] = true;
            }
            catch (Exception EE)
            {
                // The error box caption follows the same language index, with unlisted values
                // shown in English.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        {
                            MessageBox.Show(EE.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    case 1:
                        {
                            MessageBox.Show(EE.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    case 2:
                        {
                            MessageBox.Show(EE.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                }

                // The same true-then-false FormTopMost sequence runs after the error box is
                // dismissed.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

    }
}
