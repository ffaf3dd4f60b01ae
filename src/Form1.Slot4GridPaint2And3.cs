/*
 * Paints grouped header banners on two channel-settings grids, Slot4dataGridView2 and
 * Slot4dataGridView3, from their Paint events. Each handler first reapplies the header font and
 * the sixteen column header texts for the language in Global.Languare. Then, when the grid has a
 * data source, it draws four banners across the top half of the header row, over columns 0–2, 3–6,
 * 7–10 and 11–15, each with one title. After a paint that throws nothing, it sets the grid's entry
 * in Global.ScanSlot4ChannelRefreshFinishFlag: index 1 for grid 2 and index 2 for grid 3. An
 * exception in the drawing is shown in a message box captioned in the current language, after
 * which FormTopMost is invoked with true and then with false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1
    {
        /// <summary>
        /// Runs on each repaint of Slot4dataGridView2, and the texts and font are set here, so a
        /// change of Global.Languare shows at the grid's next repaint. The grid needs at least
        /// sixteen columns, since Columns[15] is written.
        /// </summary>
        private void Slot4dataGridView2_Paint(object sender, PaintEventArgs e)
        {
            int idx = 0;
            // r0 becomes the merged banner of the current group, and r1 to r4 supply only the
            // widths of the group's later header cells.
            Rectangle r0, r1, r2, r3, r4;
            // r holds the unmodified header cell rectangles that get the outlines, and it is
            // reallocated for each group.
            Rectangle[] r;
            StringFormat stringFormat = new StringFormat();
            // Light gray outline for the header cells; its width is set to 2 before each group is
            // drawn.
            System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.LightGray);
            // Receives the four banner titles in the chosen language, with indices 0 to 3 matching
            // the groups from left to right.
            string[] str0 = new string[4];

            // 1 picks traditional Chinese and 2 simplified Chinese, while 0 or any other value
            // falls back to English, so an unknown language code still yields a full set of texts.
            switch (Global.Languare)
            {
                case 1: //Chinese traditional
                    // The header font changes with the language, and the banner titles later in
                    // this method are drawn with this same font.
                    Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;

                    str0 = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    // Texts are written by column index, so the grid's column order must match: 0
                    // scan, 1 channel, 2 label, 3 to 5 function, range and speed, 6 more, 7 to 10
                    // scale settings, 11 to 15 alarm settings.
                    Slot4dataGridView2.Columns[0].HeaderText = "掃描";
                    Slot4dataGridView2.Columns[1].HeaderText = "通道";
                    Slot4dataGridView2.Columns[3].HeaderText = "功能";
                    Slot4dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView2.Columns[5].HeaderText = "速度";
                    Slot4dataGridView2.Columns[2].HeaderText = "標籤";
                    Slot4dataGridView2.Columns[6].HeaderText = "更多";
                    Slot4dataGridView2.Columns[7].HeaderText = "比例";
                    Slot4dataGridView2.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView2.Columns[10].HeaderText = "單位";
                    Slot4dataGridView2.Columns[11].HeaderText = "警報模式";
                    Slot4dataGridView2.Columns[12].HeaderText = "低";
                    Slot4dataGridView2.Columns[13].HeaderText = "高";
                    Slot4dataGridView2.Columns[14].HeaderText = "警報輸出";
                    Slot4dataGridView2.Columns[15].HeaderText = "更多";

                    break;
                case 2://Chinese simplified
                    Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;

                    str0 = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot4dataGridView2.Columns[0].HeaderText = "扫描";
                    Slot4dataGridView2.Columns[1].HeaderText = "通道";
                    Slot4dataGridView2.Columns[3].HeaderText = "功能";
                    Slot4dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView2.Columns[5].HeaderText = "速度";
                    Slot4dataGridView2.Columns[2].HeaderText = "标签";
                    Slot4dataGridView2.Columns[6].HeaderText = "更多";
                    Slot4dataGridView2.Columns[7].HeaderText = "比例";
                    Slot4dataGridView2.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView2.Columns[10].HeaderText = "单位";
                    Slot4dataGridView2.Columns[11].HeaderText = "警报模式";
                    Slot4dataGridView2.Columns[12].HeaderText = "低";
                    Slot4dataGridView2.Columns[13].HeaderText = "高";
                    Slot4dataGridView2.Columns[14].HeaderText = "警报输出";
                    Slot4dataGridView2.Columns[15].HeaderText = "更多";

                    break;
                case 0: //English
                default:
                    // The English branch restores the font held in Global.myFontArialN_9_75, so
                    // switching back from Chinese does not keep a Chinese header font.
                    Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75; //回復成原先字

                    str0 = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot4dataGridView2.Columns[0].HeaderText = "Scan";
                    Slot4dataGridView2.Columns[1].HeaderText = "CH";
                    Slot4dataGridView2.Columns[3].HeaderText = "Function";
                    Slot4dataGridView2.Columns[4].HeaderText = "Range";
                    Slot4dataGridView2.Columns[5].HeaderText = "Speed";
                    Slot4dataGridView2.Columns[2].HeaderText = "Label";
                    Slot4dataGridView2.Columns[6].HeaderText = "More";
                    Slot4dataGridView2.Columns[7].HeaderText = "Scale";
                    Slot4dataGridView2.Columns[8].HeaderText = "Gain(M)";
                    Slot4dataGridView2.Columns[9].HeaderText = "Offset(B)";
                    Slot4dataGridView2.Columns[10].HeaderText = "Unit";
                    Slot4dataGridView2.Columns[11].HeaderText = "AlarmMode";
                    Slot4dataGridView2.Columns[12].HeaderText = "Low";
                    Slot4dataGridView2.Columns[13].HeaderText = "High";
                    Slot4dataGridView2.Columns[14].HeaderText = "AlatmOut";
                    Slot4dataGridView2.Columns[15].HeaderText = "More";

                    break;
            }

            // Only the drawing sits inside the try, so an exception from the header-text code
            // above is not caught here. The completion flag after the drawing sits outside the
            // DataSource check, so it is also set when DataSource is null and nothing was drawn.
            try
            {
                //畫畫
                if (Slot4dataGridView2.DataSource != null)
                {
                    //畫 Channel Enable 本體
                    idx = 0;
                    // Row index -1 selects the column header cell. With cutOverflow true, only the
                    // displayed part of the cell is returned, and a column that is not displayed
                    // gives an empty rectangle of zero width.
                    r0 = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    // Insetting by one pixel on X and Y keeps the 2-pixel outline drawn below
                    // visible on the banner's left and top edges, since a pen that wide reaches
                    // into the rectangle.
                    r0.X += 1;
                    r0.Y += 1;
                    // The banner spans columns 0 to 2. With header widths 60, 80 and 50 the width
                    // is 60 + 80 + 50 - 2 = 188, and subtracting the 2 offsets the inset so the
                    // right outline also stays visible.
                    r0.Width = r0.Width + r1.Width + r2.Width - 2;
                    // The banner covers the top half of the header row and leaves the lower half
                    // for each column's own text. Integer division means a height of 41 gives 20 -
                    // 2 = 18 pixels.
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    r[0] = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    // Drawing the outlines before the fill matters: the fill then paints over the
                    // vertical lines between the group's cells in the top half, so the banner
                    // reads as one merged cell while the lower halves stay separated.
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);

                    // Filling with the header back color also hides whatever the grid painted in
                    // the top half, including the upper part of each column's own header text.
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    // Centering on both axes places the title in the middle of the merged banner,
                    // whatever its width.
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    // The first title uses the header font and fore color, so the banner text
                    // matches the language font chosen above.
                    e.Graphics.DrawString(str0[0],
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);




                    //畫 Measure Parameter 本體
                    idx = 3;
                    // The Measure Parameter group covers the four columns 3 to 6: function, range,
                    // speed and more.
                    r0 = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    // Four widths are summed, one more than in the first group; for example, 70 +
                    // 70 + 60 + 40 - 2 = 238.
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    r[0] = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);


                    // Same order as the first group: outlines first, then the fill over their top
                    // halves, then the centered title str0[1].
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str0[1],
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);



                    //畫 Scale 本體
                    idx = 7;
                    // The Scale group covers columns 7 to 10: scale, gain, offset and unit.
                    r0 = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    r[0] = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);

                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str0[2],
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);



                    //畫 Low High 本體
                    idx = 11;
                    // The alarm group covers the five columns 11 to 15, the last ones written
                    // above, so this block needs r4 and a five-slot r.
                    r0 = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    r4 = Slot4dataGridView2.GetCellDisplayRectangle(idx + 4, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    // Five widths are summed. A column among 12 to 15 that is scrolled out of view
                    // adds zero through its empty rectangle, so the banner shrinks to the
                    // displayed part.
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[5];
                    r[0] = Slot4dataGridView2.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 3, -1, true);
                    r[4] = Slot4dataGridView2.GetCellDisplayRectangle(idx + 4, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);
                    e.Graphics.DrawRectangle(borderPen, r[4]);

                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // str0[3] is the alarm title, the last of the four banners.
                    e.Graphics.DrawString(str0[3],
                        Slot4dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);
                }

                //掃瞄通道(欄)更新成功
                Global.ScanSlot4ChannelRefreshFinishFlag[1] = true;
            }
            catch (System.Exception ex)
            {
                // The caption follows the same language codes as the header texts, with English
                // for 0 and for any unknown value.
                switch (Global.Languare)
                {
                    case 1: //Chinese traditional
                        // Shows the exception's own message with a hand icon. The paint has
                        // stopped at the failing step, so banners after it are not drawn and the
                        // completion flag is not set by this paint.
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2://Chinese simplified
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0://English
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                // FormTopMost is invoked on the form's thread through a FormTopMostHandler
                // delegate, first with true and then with false. Invoke waits for each call to
                // finish, so the two run in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }


        /// <summary>
        /// Counterpart for Slot4dataGridView3, with the same language texts, column layout and four
        /// banners. It differs only in the grid it paints and in setting index 2 of
        /// Global.ScanSlot4ChannelRefreshFinishFlag, so a layout change made in one handler leaves
        /// the other grid unchanged unless it is repeated there.
        /// </summary>
        private void Slot4dataGridView3_Paint(object sender, PaintEventArgs e)
        {
            int idx = 0;
            Rectangle r0, r1, r2, r3, r4;
            Rectangle[] r;
            StringFormat stringFormat = new StringFormat();
            System.Drawing.Pen borderPen = new System.Drawing.Pen(System.Drawing.Color.LightGray);
            string[] str0 = new string[4];

            // Language selection uses the same codes as for grid 2, and texts and font are
            // reapplied on every repaint.
            switch (Global.Languare)
            {
                case 1: //Chinese traditional
                    // Traditional Chinese font for the headers and, later, for the banner titles.
                    Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;

                    // The drawing code below picks these titles by the fixed indices 0 to 3, from
                    // left to right.
                    str0 = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot4dataGridView3.Columns[0].HeaderText = "掃描";
                    Slot4dataGridView3.Columns[1].HeaderText = "通道";
                    Slot4dataGridView3.Columns[3].HeaderText = "功能";
                    Slot4dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView3.Columns[5].HeaderText = "速度";
                    Slot4dataGridView3.Columns[2].HeaderText = "標籤";
                    Slot4dataGridView3.Columns[6].HeaderText = "更多";
                    Slot4dataGridView3.Columns[7].HeaderText = "比例";
                    Slot4dataGridView3.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView3.Columns[10].HeaderText = "單位";
                    Slot4dataGridView3.Columns[11].HeaderText = "警報模式";
                    Slot4dataGridView3.Columns[12].HeaderText = "低";
                    Slot4dataGridView3.Columns[13].HeaderText = "高";
                    Slot4dataGridView3.Columns[14].HeaderText = "警報輸出";
                    Slot4dataGridView3.Columns[15].HeaderText = "更多";

                    break;
                case 2://Chinese simplified
                    // Simplified Chinese font, also used for the banner titles drawn later.
                    Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;

                    str0 = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot4dataGridView3.Columns[0].HeaderText = "扫描";
                    Slot4dataGridView3.Columns[1].HeaderText = "通道";
                    Slot4dataGridView3.Columns[3].HeaderText = "功能";
                    Slot4dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView3.Columns[5].HeaderText = "速度";
                    Slot4dataGridView3.Columns[2].HeaderText = "标签";
                    Slot4dataGridView3.Columns[6].HeaderText = "更多";
                    Slot4dataGridView3.Columns[7].HeaderText = "比例";
                    Slot4dataGridView3.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView3.Columns[10].HeaderText = "单位";
                    Slot4dataGridView3.Columns[11].HeaderText = "警报模式";
                    Slot4dataGridView3.Columns[12].HeaderText = "低";
                    Slot4dataGridView3.Columns[13].HeaderText = "高";
                    Slot4dataGridView3.Columns[14].HeaderText = "警报输出";
                    Slot4dataGridView3.Columns[15].HeaderText = "更多";

                    break;
                case 0: //English
                default:
                    // Restores the font held in Global.myFontArialN_9_75 when the language is
                    // English or unknown.
                    Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75; //回復成原先字

                    // DrawString with a layout rectangle wraps or clips text wider than that
                    // rectangle, so each title has to fit its merged banner width.
                    str0 = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot4dataGridView3.Columns[0].HeaderText = "Scan";
                    Slot4dataGridView3.Columns[1].HeaderText = "CH";
                    Slot4dataGridView3.Columns[3].HeaderText = "Function";
                    Slot4dataGridView3.Columns[4].HeaderText = "Range";
                    Slot4dataGridView3.Columns[5].HeaderText = "Speed";
                    Slot4dataGridView3.Columns[2].HeaderText = "Label";
                    Slot4dataGridView3.Columns[6].HeaderText = "More";
                    Slot4dataGridView3.Columns[7].HeaderText = "Scale";
                    Slot4dataGridView3.Columns[8].HeaderText = "Gain(M)";
                    Slot4dataGridView3.Columns[9].HeaderText = "Offset(B)";
                    Slot4dataGridView3.Columns[10].HeaderText = "Unit";
                    Slot4dataGridView3.Columns[11].HeaderText = "AlarmMode";
                    Slot4dataGridView3.Columns[12].HeaderText = "Low";
                    Slot4dataGridView3.Columns[13].HeaderText = "High";
                    Slot4dataGridView3.Columns[14].HeaderText = "AlatmOut";
                    Slot4dataGridView3.Columns[15].HeaderText = "More";

                    break;
            }

            // Drawing is guarded as in grid 2's handler; flag index 2 is set after the DataSource
            // check, whether or not anything was drawn.
            try
            {
                //畫畫
                if (Slot4dataGridView3.DataSource != null)
                {
                    //畫 Channel Enable 本體
                    idx = 0;
                    // The header rectangles of columns 0 to 2, taken from row -1, give the Channel
                    // Enable banner its position and combined width.
                    r0 = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    r0.Width = r0.Width + r1.Width + r2.Width - 2;
                    // Half the header height minus 2; for example, a 36-pixel header gives a
                    // 16-pixel banner starting one pixel below the top.
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    // The outlines use fresh rectangles because r0 has already been inset and
                    // resized.
                    r[0] = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);

                    // A new SolidBrush is built from the header style's back color at each fill,
                    // so a change to that color shows on the next paint.
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(str0[0],
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);




                    //畫 Measure Parameter 本體
                    idx = 3;
                    // The second banner spans columns 3 to 6.
                    r0 = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    // The width uses the displayed parts of four headers, minus the 2 pixels for
                    // the inset.
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    r[0] = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);


                    // Fills over the upper half of the four outlines, then centers title str0[1].
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str0[1],
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);



                    //畫 Scale 本體
                    idx = 7;
                    // The third banner spans columns 7 to 10.
                    r0 = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[4];
                    r[0] = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);

                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(str0[2],
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);



                    //畫 Low High 本體
                    idx = 11;
                    // The fourth banner spans columns 11 to 15, and five rectangles are needed
                    // because this group is one column wider.
                    r0 = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r1 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r2 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r3 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    r4 = Slot4dataGridView3.GetCellDisplayRectangle(idx + 4, -1, true);
                    r0.X += 1;
                    r0.Y += 1;
                    // For example, widths 80, 50, 50, 70 and 40 give 80 + 50 + 50 + 70 + 40 - 2 =
                    // 288.
                    r0.Width = r0.Width + r1.Width + r2.Width + r3.Width + r4.Width - 2;
                    r0.Height = (r0.Height / 2) - 2;

                    borderPen.Width = 2;
                    r = new Rectangle[5];
                    r[0] = Slot4dataGridView3.GetCellDisplayRectangle(idx, -1, true);
                    r[1] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 1, -1, true);
                    r[2] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 2, -1, true);
                    r[3] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 3, -1, true);
                    r[4] = Slot4dataGridView3.GetCellDisplayRectangle(idx + 4, -1, true);
                    e.Graphics.DrawRectangle(borderPen, r[0]);
                    e.Graphics.DrawRectangle(borderPen, r[1]);
                    e.Graphics.DrawRectangle(borderPen, r[2]);
                    e.Graphics.DrawRectangle(borderPen, r[3]);
                    e.Graphics.DrawRectangle(borderPen, r[4]);

                    // The fill again comes after the five outlines, merging their top halves into
                    // one banner.
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r0);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // Last title; after it, control leaves the if and the completion flag for this
                    // grid is set.
                    e.Graphics.DrawString(str0[3],
                        Slot4dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r0, stringFormat);
                }

                //掃瞄通道(欄)更新成功
                Global.ScanSlot4ChannelRefreshFinishFlag[2] = true;
            }
            catch (System.Exception ex)
            {
                // Localized caption, using the same codes as grid 2's handler.
                switch (Global.Languare)
                {
                    case 1: //Chinese traditional
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 2://Chinese simplified
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    case 0://English
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }

                // The same FormTopMost true-then-false sequence runs only after the message box is
                // closed, since MessageBox.Show blocks until it is dismissed.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
