/*
 * Repaints the header rows of two slot 3 channel grids, Slot3dataGridView2 and Slot3dataGridView3,
 * using two Paint handlers that run the same steps, each on its own grid. Each handler first picks
 * the header font, the per-column header texts and four group captions from Global.Languare. Once
 * the grid has a data source, it draws a caption band across four fixed column groups (0–2, 3–6,
 * 7–10, 11–15) over the upper half of the header row. When the try body finishes, the handler sets
 * its own entry of Global.ScanSlot3ChannelRefreshFinishFlag: index 1 for the second grid and index
 * 2 for the third. An exception inside the try is shown in a message box with a localised title,
 * followed by two FormTopMost calls made through Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing.Printing;

using NationalInstruments;
using NationalInstruments.Analysis.Math;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Security.Cryptography;

using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.SS.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using System.Xml.Serialization;

//匯出 Excel
using System.Data.OleDb;




namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        #region dataGridView2 及 dataGridView3 移動

        /// <summary>
        /// Paint handler for Slot3dataGridView2. It runs on every repaint, so header texts and font
        /// are assigned again each time and pick up a new Global.Languare at the next repaint. The
        /// grid needs at least 16 columns, because indices 0 to 15 are used directly. The column
        /// order must match the four groups drawn below, or a caption lands over the wrong columns.
        /// </summary>
        private void Slot3dataGridView2_Paint(object sender, PaintEventArgs e)
        {
            // Leftmost column of the group being drawn; the other header cells of the group are
            // read at columnIndex + 1, + 2 and so on.
            int columnIndex;
            // r1 starts as the first header cell of a group and is then widened into the caption
            // band; the other rectangles hold the group's remaining header cells and their
            // outlines.
            Rectangle r1;
            Rectangle r2;
            Rectangle r3;
            Rectangle r4;
            Rectangle r5;
            Rectangle r6;
            Rectangle r7;
            Rectangle r8;
            Rectangle r9;
            Rectangle r10;
            StringFormat format;
            // The pen starts at width 1 and is set to 2 before each group's outlines are drawn.
            Pen p = new Pen(Color.LightGray);
            // Every language branch replaces this with four captions, one per column group, in
            // drawing order.
            string[] ColName = new string[4];

            // 1 selects traditional Chinese and 2 simplified Chinese; 0 and any other value use
            // the English default.
            switch (Global.Languare)
            {

                case 1:
                    // The font is set before drawing because DrawString below reads this same
                    // ColumnHeadersDefaultCellStyle.Font, so band captions and column headers
                    // share one font.
                    Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    // Caption order matches the groups that start at columns 0, 3, 7 and 11.
                    ColName = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    // Header texts are set by column index, not by column name; indices 0 to 15
                    // cover all four groups.
                    Slot3dataGridView2.Columns[0].HeaderText = "掃描";
                    Slot3dataGridView2.Columns[1].HeaderText = "通道";
                    Slot3dataGridView2.Columns[3].HeaderText = "功能";
                    Slot3dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView2.Columns[5].HeaderText = "速度";
                    Slot3dataGridView2.Columns[2].HeaderText = "標籤";
                    Slot3dataGridView2.Columns[6].HeaderText = "更多";
                    Slot3dataGridView2.Columns[7].HeaderText = "比例";
                    Slot3dataGridView2.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView2.Columns[10].HeaderText = "單位";
                    Slot3dataGridView2.Columns[11].HeaderText = "警報模式";
                    Slot3dataGridView2.Columns[12].HeaderText = "低";
                    Slot3dataGridView2.Columns[13].HeaderText = "高";
                    Slot3dataGridView2.Columns[14].HeaderText = "警報輸出";
                    Slot3dataGridView2.Columns[15].HeaderText = "更多";
                    break;

                case 2:
                    // Same layout as the traditional Chinese branch, with simplified characters
                    // and the CHS font.
                    Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ColName = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot3dataGridView2.Columns[0].HeaderText = "扫描";
                    Slot3dataGridView2.Columns[1].HeaderText = "通道";
                    Slot3dataGridView2.Columns[3].HeaderText = "功能";
                    Slot3dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView2.Columns[5].HeaderText = "速度";
                    Slot3dataGridView2.Columns[2].HeaderText = "标签";
                    Slot3dataGridView2.Columns[6].HeaderText = "更多";
                    Slot3dataGridView2.Columns[7].HeaderText = "比例";
                    Slot3dataGridView2.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView2.Columns[10].HeaderText = "单位";
                    Slot3dataGridView2.Columns[11].HeaderText = "警报模式";
                    Slot3dataGridView2.Columns[12].HeaderText = "低";
                    Slot3dataGridView2.Columns[13].HeaderText = "高";
                    Slot3dataGridView2.Columns[14].HeaderText = "警报输出";
                    Slot3dataGridView2.Columns[15].HeaderText = "更多";
                    break;

                // Case 0 has no body and falls into default, so English serves both 0 and any
                // unrecognised language value.
                case 0:

                default:    // English
                    Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    // Only ColName and the header texts change between branches; the groups they
                    // caption stay the same.
                    ColName = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot3dataGridView2.Columns[0].HeaderText = "Scan";
                    Slot3dataGridView2.Columns[1].HeaderText = "CH";
                    Slot3dataGridView2.Columns[3].HeaderText = "Function";
                    Slot3dataGridView2.Columns[4].HeaderText = "Range";
                    Slot3dataGridView2.Columns[5].HeaderText = "Speed";
                    Slot3dataGridView2.Columns[2].HeaderText = "Label";
                    Slot3dataGridView2.Columns[6].HeaderText = "More";
                    Slot3dataGridView2.Columns[7].HeaderText = "Scale";
                    Slot3dataGridView2.Columns[8].HeaderText = "Gain(M)";
                    Slot3dataGridView2.Columns[9].HeaderText = "Offset(B)";
                    Slot3dataGridView2.Columns[10].HeaderText = "Unit";
                    Slot3dataGridView2.Columns[11].HeaderText = "AlarmMode";
                    Slot3dataGridView2.Columns[12].HeaderText = "Low";
                    Slot3dataGridView2.Columns[13].HeaderText = "High";
                    Slot3dataGridView2.Columns[14].HeaderText = "AlatmOut";
                    Slot3dataGridView2.Columns[15].HeaderText = "More";
                    break;
            }

            // 排除中有 mark 為空之錯誤
            try
            {
                // With no data source nothing is drawn, but the flag below is still set, because
                // it is assigned after this if rather than inside it.
                if (Slot3dataGridView2.DataSource != null)
                {
                    // First group, columns 0 to 2: three header cells joined into one band.
                    columnIndex = 0;
                    // Row index -1 selects the column header cell; with cutOverflow true the
                    // rectangle is clipped to the part of the cell now on screen.
                    r1 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    // Moving the band one pixel right and down leaves the outline pixels on the
                    // group's top and left edges visible after the fill.
                    r1.X += 1;
                    r1.Y += 1;

                    // The band spans the whole group less two pixels and the upper half of the
                    // header height less two. Example: headers 50, 60 and 70 wide and 40 high at
                    // (0,0) give r1 = (1, 1, 178, 18), since 50+60+70−2 = 178 and 40/2−2 = 18.
                    r1.Width = r1.Width + r2.Width + r3.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    // The header cells are read again because r1 was changed above; these
                    // unchanged rectangles are the ones outlined.
                    r4 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r5 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r6 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    // Outlines are drawn first so the fill after them paints over the vertical
                    // separators inside the band. The upper half then looks like one merged cell,
                    // while the lower half keeps its per-column borders.
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    // The fill uses the header back colour, so the band blends with the rest of
                    // the header row.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    // Centring on both axes keeps the caption in the middle of the band whatever
                    // its size.
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // ColName[0] captions columns 0 to 2.
                    e.Graphics.DrawString(ColName[0], Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Second group, columns 3 to 6: four cells, so one more rectangle takes part
                    // in the width sum.
                    columnIndex = 3;
                    r1 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    // Example: four headers 80 pixels wide each give a band 4×80−2 = 318 wide.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r5 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r6 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r7 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r8 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // ColName[1] is drawn over columns 3 to 6.
                    e.Graphics.DrawString(ColName[1], Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Third group, columns 7 to 10, built like the second group and captioned with
                    // ColName[2].
                    columnIndex = 7;
                    r1 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r5 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r6 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r7 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r8 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColName[2], Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Last group, columns 11 to 15: five cells, so r1 to r5 give the band width
                    // and r6 to r10 the outlines.
                    columnIndex = 11;
                    r1 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r5 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 4, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    // Each term is a clipped rectangle, so a partly scrolled group adds only the
                    // visible width of each of its header cells.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r6 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex, -1, true);
                    r7 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r8 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r9 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r10 = Slot3dataGridView2.GetCellDisplayRectangle(columnIndex + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.DrawRectangle(p, r9);
                    e.Graphics.DrawRectangle(p, r10);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // ColName[3] captions columns 11 to 15.
                    e.Graphics.DrawString(ColName[3], Slot3dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);
                }
                // Set once the try body gets through without an exception; when one is thrown,
                // this entry keeps its previous value.
                Global.ScanSlot3ChannelRefreshFinishFlag[1] = true;
            }
            catch (Exception ex)
            {
                // Only the message box title is localised; the body is the exception message as it
                // stands.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // FormTopMost runs through Invoke on this form, first with true and then with
                // false, in that order.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Paint handler for Slot3dataGridView3. It follows Slot3dataGridView2_Paint step for step
        /// but touches only Slot3dataGridView3 and sets flag index 2. A change to column layout or
        /// captions must be made in both handlers to keep the two grids alike. It has the same
        /// 16-column requirement.
        /// </summary>
        private void Slot3dataGridView3_Paint(object sender, PaintEventArgs e)
        {
            // Group start column, reset to 0, 3, 7 and 11 in turn.
            int columnIndex;
            Rectangle r1;
            Rectangle r2;
            Rectangle r3;
            Rectangle r4;
            Rectangle r5;
            Rectangle r6;
            Rectangle r7;
            Rectangle r8;
            Rectangle r9;
            Rectangle r10;
            StringFormat format;
            // The pen is widened to 2 before any outline is drawn; until then its width is 1.
            Pen p = new Pen(Color.LightGray);
            string[] ColName = new string[4];

            // These header assignments run before the try, so an exception raised here is not
            // handled by the catch below.
            switch (Global.Languare)
            {

                case 1:
                    // Font and captions must be chosen together, since the bands below draw with
                    // this same header font.
                    Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    ColName = new string[] { "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot3dataGridView3.Columns[0].HeaderText = "掃描";
                    Slot3dataGridView3.Columns[1].HeaderText = "通道";
                    Slot3dataGridView3.Columns[3].HeaderText = "功能";
                    Slot3dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView3.Columns[5].HeaderText = "速度";
                    Slot3dataGridView3.Columns[2].HeaderText = "標籤";
                    Slot3dataGridView3.Columns[6].HeaderText = "更多";
                    Slot3dataGridView3.Columns[7].HeaderText = "比例";
                    Slot3dataGridView3.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView3.Columns[10].HeaderText = "單位";
                    Slot3dataGridView3.Columns[11].HeaderText = "警報模式";
                    Slot3dataGridView3.Columns[12].HeaderText = "低";
                    Slot3dataGridView3.Columns[13].HeaderText = "高";
                    Slot3dataGridView3.Columns[14].HeaderText = "警報輸出";
                    Slot3dataGridView3.Columns[15].HeaderText = "更多";
                    break;

                case 2:
                    // Simplified Chinese branch; it sets the same sixteen columns as the other two
                    // branches.
                    Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    ColName = new string[] { "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot3dataGridView3.Columns[0].HeaderText = "扫描";
                    Slot3dataGridView3.Columns[1].HeaderText = "通道";
                    Slot3dataGridView3.Columns[3].HeaderText = "功能";
                    Slot3dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot3dataGridView3.Columns[5].HeaderText = "速度";
                    Slot3dataGridView3.Columns[2].HeaderText = "标签";
                    Slot3dataGridView3.Columns[6].HeaderText = "更多";
                    Slot3dataGridView3.Columns[7].HeaderText = "比例";
                    Slot3dataGridView3.Columns[8].HeaderText = "增益(M)";
                    Slot3dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot3dataGridView3.Columns[10].HeaderText = "单位";
                    Slot3dataGridView3.Columns[11].HeaderText = "警报模式";
                    Slot3dataGridView3.Columns[12].HeaderText = "低";
                    Slot3dataGridView3.Columns[13].HeaderText = "高";
                    Slot3dataGridView3.Columns[14].HeaderText = "警报输出";
                    Slot3dataGridView3.Columns[15].HeaderText = "更多";
                    break;

                // Falls through to default, like the matching case in the other handler.
                case 0:

                default:    // English
                    // The English branch also serves any Global.Languare value other than 1 or 2.
                    Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    ColName = new string[] { "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    Slot3dataGridView3.Columns[0].HeaderText = "Scan";
                    Slot3dataGridView3.Columns[1].HeaderText = "CH";
                    Slot3dataGridView3.Columns[3].HeaderText = "Function";
                    Slot3dataGridView3.Columns[4].HeaderText = "Range";
                    Slot3dataGridView3.Columns[5].HeaderText = "Speed";
                    Slot3dataGridView3.Columns[2].HeaderText = "Label";
                    Slot3dataGridView3.Columns[6].HeaderText = "More";
                    Slot3dataGridView3.Columns[7].HeaderText = "Scale";
                    Slot3dataGridView3.Columns[8].HeaderText = "Gain(M)";
                    Slot3dataGridView3.Columns[9].HeaderText = "Offset(B)";
                    Slot3dataGridView3.Columns[10].HeaderText = "Unit";
                    Slot3dataGridView3.Columns[11].HeaderText = "AlarmMode";
                    Slot3dataGridView3.Columns[12].HeaderText = "Low";
                    Slot3dataGridView3.Columns[13].HeaderText = "High";
                    Slot3dataGridView3.Columns[14].HeaderText = "AlatmOut";
                    Slot3dataGridView3.Columns[15].HeaderText = "More";
                    break;
            }

            // 排除中有 mark 為空之錯誤
            try
            {
                // A grid without a data source gets only its header texts and the flag, with no
                // caption bands.
                if (Slot3dataGridView3.DataSource != null)
                {
                    columnIndex = 0;
                    // -1 as the row index reads header cells, not data cells.
                    r1 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    // The one-pixel inset keeps the outer top and left outlines uncovered by the
                    // fill.
                    r1.X += 1;
                    r1.Y += 1;

                    // Example: widths 30, 30 and 100 with height 36 give a band 158 wide and 16
                    // high.
                    r1.Width = r1.Width + r2.Width + r3.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    // Untouched copies of the three header cells, used only for the outlines.
                    r4 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r5 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r6 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    e.Graphics.DrawRectangle(p, r4);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    // The fill after the outlines removes the inner separators inside the band,
                    // merging columns 0 to 2 visually.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColName[0], Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Measure group, columns 3 to 6.
                    columnIndex = 3;
                    r1 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    // The width sums four cells less two; the height is again half the header less
                    // two.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r5 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r6 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r7 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r8 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColName[1], Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Scale group, columns 7 to 10.
                    columnIndex = 7;
                    r1 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    // Same four-cell sum as the previous group, so equal column widths give equal
                    // band widths.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r5 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r6 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r7 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r8 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    e.Graphics.DrawRectangle(p, r5);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColName[2], Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);

                    // Alarm group, columns 11 to 15; r5 takes part in the width and r10 in the
                    // outlines.
                    columnIndex = 11;
                    r1 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r2 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r3 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r4 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r5 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 4, -1, true);
                    r1.X += 1;
                    r1.Y += 1;

                    // Example: five headers 60 wide and 40 high give a band 298 wide and 18 high.
                    r1.Width = r1.Width + r2.Width + r3.Width + r4.Width + r5.Width - 2; r1.Height = r1.Height / 2 - 2;
                    p.Width = 2;
                    r6 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex, -1, true);
                    r7 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 1, -1, true);
                    r8 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 2, -1, true);
                    r9 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 3, -1, true);
                    r10 = Slot3dataGridView3.GetCellDisplayRectangle(columnIndex + 4, -1, true);
                    e.Graphics.DrawRectangle(p, r6);
                    e.Graphics.DrawRectangle(p, r7);
                    e.Graphics.DrawRectangle(p, r8);
                    e.Graphics.DrawRectangle(p, r9);
                    e.Graphics.DrawRectangle(p, r10);
                    // Like every band, this is filled after its outlines so the group reads as one
                    // header cell.
                    e.Graphics.FillRectangle(new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), r1);
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ColName[3], Slot3dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot3dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor),
                        r1, format);
                }
                // Index 2 belongs to this grid; index 1 is set by Slot3dataGridView2_Paint.
                Global.ScanSlot3ChannelRefreshFinishFlag[2] = true;

            }
            catch (Exception ex)
            {
                // The localised error title follows the same language values as the header
                // branches above.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 2:
                        MessageBox.Show(ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;

                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // These are the same two FormTopMost calls, with the same argument order, as in
                // the other handler's catch.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

    }
}
