/*
 * Paints a two-row group header on two of Form1's slot channel-setting grids. Each Paint handler
 * first sets the sixteen column captions and the header font from Global.Languare. It then
 * overlays four caption bands across the top half of the column header, spanning columns 0–2, 3–6,
 * 7–10 and 11–15. Each band is outlined cell by cell and then filled, so it reads as one merged
 * cell above the per-column captions. After drawing, or when the grid has no DataSource, each
 * handler sets its own entry in a shared refresh-finished flag array; on an exception it shows the
 * message in a localized error box and leaves that flag unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

using Microsoft.Win32;


using NPOI.HPSF;
using NPOI.SS.Formula.Functions;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.Util;
using NPOI.XSSF.Util;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles Paint for Slot1dataGridView4, so it runs after the grid has drawn itself and
        /// everything here is overlaid on the grid's own header. Captions and band geometry are
        /// recomputed on every repaint from the current column widths.
        /// </summary>
        private void Slot1dataGridView4_Paint(object sender, PaintEventArgs e)
        {
            // j holds the first column index of the band being built; every rectangle in a block
            // is fetched at j plus an offset, so each block's offsets are relative to its first
            // column.
            int j = 0;
            Rectangle rec, rec2, rec3, rec4, rec20, rec21, rec22, rec23, rec24, rec25;
            StringFormat str;
            // Light gray pen for the cell outlines; its width starts at the default and becomes 2
            // before the first outline is drawn.
            Pen _Pen = new Pen(Color.LightGray);
            // Holds the four band captions in band order (0 channel enable, 1 measure, 2 scale, 3
            // alarm); every branch of the switch below replaces it, so the initial empty array is
            // never drawn from.
            string[] str_arry = new string[4];
            int a1 = Global.Languare;
            // Global.Languare picks the language: 1 uses the CHT font and label set, 2 the CHS
            // font and label set, and any other value, including 0 or an unexpected number, falls
            // to the Arial font with English labels. These assignments sit outside the try, so a
            // grid with fewer than sixteen columns throws here without reaching the error box
            // below.
            switch (a1) 
            {
                case 1:
                    // The font set on the header style is read back below by DrawString, so the
                    // band captions always use the same font as the column captions.
                    Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    str_arry = new string[4] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot1dataGridView4.Columns[0].HeaderText = "掃描";
                    Slot1dataGridView4.Columns[1].HeaderText = "通道";
                    Slot1dataGridView4.Columns[3].HeaderText = "功能";
                    Slot1dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView4.Columns[5].HeaderText = "速度";
                    // Columns are addressed by index, not by name, so the band ranges below depend
                    // on this column order; moving a column changes which captions fall under
                    // which band.
                    Slot1dataGridView4.Columns[2].HeaderText = "標籤";
                    Slot1dataGridView4.Columns[6].HeaderText = "更多";
                    Slot1dataGridView4.Columns[7].HeaderText = "比例";
                    Slot1dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot1dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView4.Columns[10].HeaderText = "單位";
                    Slot1dataGridView4.Columns[11].HeaderText = "警報模式";
                    Slot1dataGridView4.Columns[12].HeaderText = "低";
                    Slot1dataGridView4.Columns[13].HeaderText = "高";
                    Slot1dataGridView4.Columns[14].HeaderText = "警報輸出";
                    Slot1dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                case 2:
                    Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    str_arry = new string[4] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot1dataGridView4.Columns[0].HeaderText = "扫描";
                    Slot1dataGridView4.Columns[1].HeaderText = "通道";
                    Slot1dataGridView4.Columns[3].HeaderText = "功能";
                    Slot1dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView4.Columns[5].HeaderText = "速度";
                    Slot1dataGridView4.Columns[2].HeaderText = "标签";
                    Slot1dataGridView4.Columns[6].HeaderText = "更多";
                    Slot1dataGridView4.Columns[7].HeaderText = "比例";
                    Slot1dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot1dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView4.Columns[10].HeaderText = "单位";
                    Slot1dataGridView4.Columns[11].HeaderText = "警报模式";
                    Slot1dataGridView4.Columns[12].HeaderText = "低";
                    Slot1dataGridView4.Columns[13].HeaderText = "高";
                    Slot1dataGridView4.Columns[14].HeaderText = "警报输出";
                    Slot1dataGridView4.Columns[15].HeaderText = "更多";
                    break;

                default:
                    Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    str_arry = new string[4] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot1dataGridView4.Columns[0].HeaderText = "Scan";
                    Slot1dataGridView4.Columns[1].HeaderText = "CH";
                    Slot1dataGridView4.Columns[3].HeaderText = "Function";
                    Slot1dataGridView4.Columns[4].HeaderText = "Range";
                    Slot1dataGridView4.Columns[5].HeaderText = "Speed";
                    Slot1dataGridView4.Columns[2].HeaderText = "Label";
                    Slot1dataGridView4.Columns[6].HeaderText = "More";
                    Slot1dataGridView4.Columns[7].HeaderText = "Scale";
                    Slot1dataGridView4.Columns[8].HeaderText = "Gain(M)";
                    Slot1dataGridView4.Columns[9].HeaderText = "Offset(B)";
                    Slot1dataGridView4.Columns[10].HeaderText = "Unit";
                    Slot1dataGridView4.Columns[11].HeaderText = "AlarmMode";
                    Slot1dataGridView4.Columns[12].HeaderText = "Low";
                    Slot1dataGridView4.Columns[13].HeaderText = "High";
                    Slot1dataGridView4.Columns[14].HeaderText = "AlatmOut";
                    Slot1dataGridView4.Columns[15].HeaderText = "More";
                    break;
            }

            // Only the drawing is guarded; an exception from GetCellDisplayRectangle or a GDI+
            // call lands in the catch, which reports it and skips the completion flag.
            try
            {
                // With no DataSource bound the bands are skipped entirely, but the completion flag
                // below is still set, so an unbound grid counts as refreshed.
                if (Slot1dataGridView4.DataSource != null)
                {
                    j = 0; //Ch-En
                    // Row index -1 selects the column header cell, and cutOverflow true returns
                    // only its visible part, so a column partly scrolled out of view adds a
                    // narrower width to the band.
                    rec = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    // Inset by one pixel so the fill starts inside the 2-pixel outline drawn below
                    // instead of covering its left and top edges.
                    rec.X += 1;
                    rec.Y += 1;
                    // Band width is the sum of the three header cells minus 2 for the inset on
                    // both sides; for widths 60, 40 and 80 the band is 60 + 40 + 80 - 2 = 178
                    // pixels wide.
                    rec.Width = rec.Width + rec2.Width + rec3.Width - 2;
                    // Integer division keeps the band in the top half of the header, 2 pixels
                    // short of the midline; a 44-pixel header gives 44 / 2 - 2 = 20, and a
                    // 45-pixel one gives 22 - 2 = 20 as well.
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    // rec has been shifted and resized above, so the unmodified cell rectangles
                    // are fetched again for the outlines.
                    rec20 = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    // Outlines come before the fill: the fill then paints over the dividers
                    // between these cells in the top half, leaving one merged box on top while the
                    // lower half keeps the separate cells and whatever the grid drew there.
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    // Filling with the header back color makes the band match the rest of the
                    // header and hides the grid's own drawing in that area.
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    // Centered both ways inside the band rectangle, which is also the layout box,
                    // so the caption stays within its own band rather than spreading into the next
                    // one.
                    e.Graphics.DrawString(str_arry[0], Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    // Second band covers the four columns 3–6 and adds a fourth cell to the width;
                    // widths 70, 70, 60 and 50 give 70 + 70 + 60 + 50 - 2 = 248.
                    j =3; //Measure Par
                    rec = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    // Caption index 1 goes with this band, so the order of str_arry must follow
                    // the left-to-right order of the bands.
                    e.Graphics.DrawString(str_arry[1], Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    // Third band spans columns 7 through 10, with the same four-cell width sum and
                    // half-height as the measure band.
                    j =7; //Scale and Offset
                    rec = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str_arry[2], Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    // The last band is the widest, five cells from 11 to 15: rec25 adds the width
                    // of column 15 and rec24 draws its outline. Column 15 must exist both for the
                    // caption set above and for this rectangle.
                    j =11; //Alarm Parameter
                    rec = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    rec25 = Slot1dataGridView4.GetCellDisplayRectangle(j + 4, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width + rec25.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot1dataGridView4.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot1dataGridView4.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot1dataGridView4.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot1dataGridView4.GetCellDisplayRectangle(j + 3, -1, true);
                    rec24 = Slot1dataGridView4.GetCellDisplayRectangle(j + 4, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.DrawRectangle(_Pen, rec24);
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    // Index 3 is the last caption; all four are redrawn on every repaint while the
                    // grid is bound.
                    e.Graphics.DrawString(str_arry[3], Slot1dataGridView4.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot1dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                }

                // Entry 3 of the slot 1 flag array marks grid 4 of slot 1 as repainted, following
                // a grid-number-minus-one pattern. Because it sits at the end of the try, it is
                // left untouched when drawing throws.
                Global.ScanSlot1ChannelRefreshFinishFlag[3] = true;
            }
            catch (Exception UpdateErr)
            {
                // Error titles use the same language codes as the captions, with any unknown code
                // getting the English title.
                int a2 = Global.Languare;
                switch (a2)
                {
                    case 1:
                        // The box is modal, so the paint handler waits here until it is dismissed.
                        MessageBox.Show(UpdateErr.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(UpdateErr.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(UpdateErr.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                
                // FormTopMost is called through Invoke with true and then false once the box
                // closes. Paint already runs on the form's UI thread, so Invoke runs each call
                // directly and in this order.
                this.Invoke(new Form1.FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new Form1.FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same localization and band layout as the slot 1 grid 4 handler, applied to
        /// Slot2dataGridView1 and reporting through the slot 2 flag array.
        /// </summary>
        private void Slot2dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            int j = 0;
            Rectangle rec, rec2, rec3, rec4, rec20, rec21, rec22, rec23, rec24, rec25;
            StringFormat str;
            Pen _Pen = new Pen(Color.LightGray);
            string[] str_arry = new string[4];
            int a1 = Global.Languare;
            // The language codes and captions match the slot 1 handler but are a separate copy, so
            // a caption change needs repeating here to keep the two grids alike.
            switch (a1)
            {
                case 1:
                    Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    str_arry = new string[4] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot2dataGridView1.Columns[0].HeaderText = "掃描";
                    Slot2dataGridView1.Columns[1].HeaderText = "通道";
                    Slot2dataGridView1.Columns[3].HeaderText = "功能";
                    Slot2dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot2dataGridView1.Columns[5].HeaderText = "速度";
                    Slot2dataGridView1.Columns[2].HeaderText = "標籤";
                    Slot2dataGridView1.Columns[6].HeaderText = "更多";
                    Slot2dataGridView1.Columns[7].HeaderText = "比例";
                    Slot2dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot2dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot2dataGridView1.Columns[10].HeaderText = "單位";
                    Slot2dataGridView1.Columns[11].HeaderText = "警報模式";
                    Slot2dataGridView1.Columns[12].HeaderText = "低";
                    Slot2dataGridView1.Columns[13].HeaderText = "高";
                    Slot2dataGridView1.Columns[14].HeaderText = "警報輸出";
                    Slot2dataGridView1.Columns[15].HeaderText = "更多";
                    break;
                case 2:
                    Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    str_arry = new string[4] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot2dataGridView1.Columns[0].HeaderText = "扫描";
                    Slot2dataGridView1.Columns[1].HeaderText = "通道";
                    Slot2dataGridView1.Columns[3].HeaderText = "功能";
                    Slot2dataGridView1.Columns[4].HeaderText = "檔位";
                    Slot2dataGridView1.Columns[5].HeaderText = "速度";
                    Slot2dataGridView1.Columns[2].HeaderText = "标签";
                    Slot2dataGridView1.Columns[6].HeaderText = "更多";
                    Slot2dataGridView1.Columns[7].HeaderText = "比例";
                    Slot2dataGridView1.Columns[8].HeaderText = "增益(M)";
                    Slot2dataGridView1.Columns[9].HeaderText = "偏移(B)";
                    Slot2dataGridView1.Columns[10].HeaderText = "单位";
                    Slot2dataGridView1.Columns[11].HeaderText = "警报模式";
                    Slot2dataGridView1.Columns[12].HeaderText = "低";
                    Slot2dataGridView1.Columns[13].HeaderText = "高";
                    Slot2dataGridView1.Columns[14].HeaderText = "警报输出";
                    Slot2dataGridView1.Columns[15].HeaderText = "更多";
                    break;

                default:
                    Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    str_arry = new string[4] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot2dataGridView1.Columns[0].HeaderText = "Scan";
                    Slot2dataGridView1.Columns[1].HeaderText = "CH";
                    Slot2dataGridView1.Columns[3].HeaderText = "Function";
                    Slot2dataGridView1.Columns[4].HeaderText = "Range";
                    Slot2dataGridView1.Columns[5].HeaderText = "Speed";
                    Slot2dataGridView1.Columns[2].HeaderText = "Label";
                    Slot2dataGridView1.Columns[6].HeaderText = "More";
                    Slot2dataGridView1.Columns[7].HeaderText = "Scale";
                    Slot2dataGridView1.Columns[8].HeaderText = "Gain(M)";
                    Slot2dataGridView1.Columns[9].HeaderText = "Offset(B)";
                    Slot2dataGridView1.Columns[10].HeaderText = "Unit";
                    Slot2dataGridView1.Columns[11].HeaderText = "AlarmMode";
                    Slot2dataGridView1.Columns[12].HeaderText = "Low";
                    Slot2dataGridView1.Columns[13].HeaderText = "High";
                    Slot2dataGridView1.Columns[14].HeaderText = "AlatmOut";
                    Slot2dataGridView1.Columns[15].HeaderText = "More";
                    break;
            }

            try
            {
                // An unbound grid skips the overlay yet still reports completion below.
                if (Slot2dataGridView1.DataSource != null)
                {
                    j = 0; //Ch-En
                    rec = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    // The same three-cell sum for columns 0 to 2 minus the two inset pixels; for
                    // example 50 + 45 + 90 - 2 = 183.
                    rec.Width = rec.Width + rec2.Width + rec3.Width - 2;
                    // With a 40-pixel header the band is 40 / 2 - 2 = 18 pixels tall and starts
                    // one pixel below the top of the header.
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    // The fill follows the outlines so the inner dividers disappear only inside
                    // the band area.
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str_arry[0], Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    j = 3; //Measure Par
                    rec = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    // Four-cell band for columns 3–6; with every column 55 pixels wide it spans 4
                    // × 55 - 2 = 218 pixels.
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str_arry[1], Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    j = 7; //Scale and Offset
                    rec = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    // Band for columns 7–10, built with the same four-cell width as the measure
                    // band before it.
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str_arry[2], Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                    j = 11; //Alarm Parameter
                    rec = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec2 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec3 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec4 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    rec25 = Slot2dataGridView1.GetCellDisplayRectangle(j + 4, -1, true);
                    rec.X += 1;
                    rec.Y += 1;
                    // Five cell widths from columns 11 through 15 minus the inset, so this band
                    // ends at the right edge of the last visible header cell less one pixel.
                    rec.Width = rec.Width + rec2.Width + rec3.Width + rec4.Width + rec25.Width - 2;
                    rec.Height = (rec.Height / 2 - 2);
                    _Pen.Width = 2.0F;
                    rec20 = Slot2dataGridView1.GetCellDisplayRectangle(j + 0, -1, true);
                    rec21 = Slot2dataGridView1.GetCellDisplayRectangle(j + 1, -1, true);
                    rec22 = Slot2dataGridView1.GetCellDisplayRectangle(j + 2, -1, true);
                    rec23 = Slot2dataGridView1.GetCellDisplayRectangle(j + 3, -1, true);
                    rec24 = Slot2dataGridView1.GetCellDisplayRectangle(j + 4, -1, true);
                    e.Graphics.DrawRectangle(_Pen, rec20);
                    e.Graphics.DrawRectangle(_Pen, rec21);
                    e.Graphics.DrawRectangle(_Pen, rec22);
                    e.Graphics.DrawRectangle(_Pen, rec23);
                    e.Graphics.DrawRectangle(_Pen, rec24);
                    e.Graphics.FillRectangle(new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.BackColor), rec);
                    str = new StringFormat();
                    str.Alignment = StringAlignment.Center;
                    str.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str_arry[3], Slot2dataGridView1.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(Slot2dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor), rec, str);

                }

                // Entry 0 of the slot 2 flag array stands for grid 1, following the
                // grid-number-minus-one pattern; it is skipped when drawing throws.
                Global.ScanSlot2ChannelRefreshFinishFlag[0] = true;
            }
            catch (Exception UpdateErr)
            {
                int a2 = Global.Languare;
                switch (a2)
                {
                    case 1:
                        MessageBox.Show(UpdateErr.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                    case 2:
                        MessageBox.Show(UpdateErr.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(UpdateErr.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        break;
                }
                // As in the slot 1 handler, the top-most calls run only after the error box has
                // been closed, first with true and then with false.
                this.Invoke(new Form1.FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new Form1.FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
