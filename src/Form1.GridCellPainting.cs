/*
 * Draws two-tier column headers for the slot channel grids. Each CellPainting handler takes over
 * drawing of every column header cell of its grid: it fills the whole cell background but limits
 * the header content to the lower half. Slot4dataGridView4_Paint runs after its grid has drawn. It
 * sets the per-column header texts and font for the language in Global.Languare, then draws four
 * group captions across the upper half of the header band, each spanning a run of adjacent
 * columns. All handlers share one error path: the exception message appears in a message box with
 * a localized title, and FormTopMost is invoked with true and then false. A Slot4 paint pass that
 * throws nothing sets Global.ScanSlot4ChannelRefreshFinishFlag[3].
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region Class
        #region Slot4

        /// <summary>
        /// Slot4dataGridView4_Paint
        /// </summary> 
        private void Slot4dataGridView4_Paint(object sender, PaintEventArgs e)
        {
            // ColumnIndex holds the first column of the group being drawn, and the group's other
            // cells are addressed as ColumnIndex + n. Moving a group means changing only this
            // start value and the number of cells summed.
            int ColumnIndex = 0;
            // rect1 is reused as the merged caption box of each group. The other rectangles hold
            // single header cell bounds, first for summing widths and then for outlining, so their
            // roles shift from group to group.
            Rectangle rect1 = new Rectangle();
            Rectangle rect2 = new Rectangle();
            Rectangle rect3 = new Rectangle();
            Rectangle rect4 = new Rectangle();
            Rectangle rect5 = new Rectangle();
            Rectangle rect6 = new Rectangle();
            Rectangle rect7 = new Rectangle();
            Rectangle rect8 = new Rectangle();
            Rectangle rect9 = new Rectangle();
            Rectangle rect10 = new Rectangle();
            // stringFormat, myPen and names are all overwritten further down. The pen starts at
            // the default width of 1 and is set to 2 before any outline is drawn.
            StringFormat stringFormat = new StringFormat();
            Pen myPen = new Pen(Color.LightGray);
            // names receives the four group captions in display order, and names[i] is drawn over
            // the i-th merged group. The caption array chosen in the switch therefore needs at
            // least four entries.
            String[] names = new String[4];
            // Header texts and the header font are assigned again on every paint, so a change to
            // Global.Languare appears at the grid's next repaint. These assignments run before the
            // try block and index columns 0 to 15, so the grid needs at least 16 columns.
            switch (Global.Languare)
            {
                // Value 0 and any value not listed fall through to the English texts.
                case 0:
                default:
                    Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;
                    names = new String[] { 
                    "Channel Enable", "Measure Parameter", "Scale (MX + B)", "Alarm Parameter" };
                    // The column layout fixed here is 0 Scan, 1 CH, 2 Label, then function, range,
                    // speed and more in 3 to 6, scale fields in 7 to 10, and alarm fields in 11 to
                    // 15. The group spans drawn below depend on this layout.
                    Slot4dataGridView4.Columns[0].HeaderText = "Scan";
                    Slot4dataGridView4.Columns[1].HeaderText = "CH";
                    Slot4dataGridView4.Columns[3].HeaderText = "Function";
                    Slot4dataGridView4.Columns[4].HeaderText = "Range";
                    Slot4dataGridView4.Columns[5].HeaderText = "Speed";
                    Slot4dataGridView4.Columns[2].HeaderText = "Label";
                    Slot4dataGridView4.Columns[6].HeaderText = "More";
                    Slot4dataGridView4.Columns[7].HeaderText = "Scale";
                    Slot4dataGridView4.Columns[8].HeaderText = "Gain(M)";
                    Slot4dataGridView4.Columns[9].HeaderText = "Offset(B)";
                    Slot4dataGridView4.Columns[10].HeaderText = "Unit";
                    Slot4dataGridView4.Columns[11].HeaderText = "AlarmMode";
                    Slot4dataGridView4.Columns[12].HeaderText = "Low";
                    Slot4dataGridView4.Columns[13].HeaderText = "High";
                    Slot4dataGridView4.Columns[14].HeaderText = "AlatmOut";
                    Slot4dataGridView4.Columns[15].HeaderText = "More";
                    break;
                // Traditional Chinese texts, with a matching header font so the glyphs render.
                case 1:
                    Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;
                    names = new String[] { 
                    "通道啟用", "量測參數", "比例 (MX + B)", "警報參數" };
                    Slot4dataGridView4.Columns[0].HeaderText = "掃描";
                    Slot4dataGridView4.Columns[1].HeaderText = "通道";
                    Slot4dataGridView4.Columns[3].HeaderText = "功能";
                    Slot4dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView4.Columns[5].HeaderText = "速度";
                    Slot4dataGridView4.Columns[2].HeaderText = "標籤";
                    Slot4dataGridView4.Columns[6].HeaderText = "更多";
                    Slot4dataGridView4.Columns[7].HeaderText = "比例";
                    Slot4dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView4.Columns[10].HeaderText = "單位";
                    Slot4dataGridView4.Columns[11].HeaderText = "警報模式";
                    Slot4dataGridView4.Columns[12].HeaderText = "低";
                    Slot4dataGridView4.Columns[13].HeaderText = "高";
                    Slot4dataGridView4.Columns[14].HeaderText = "警報輸出";
                    Slot4dataGridView4.Columns[15].HeaderText = "更多";
                    break;
                // Simplified Chinese texts and font. They set the same column indexes as the other
                // branches, so the group spans below are the same for every language.
                case 2:
                    Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;
                    names = new String[] { 
                    "通道启用", "量测参数", "比例 (MX + B)", "警报参数" };
                    Slot4dataGridView4.Columns[0].HeaderText = "扫描";
                    Slot4dataGridView4.Columns[1].HeaderText = "通道";
                    Slot4dataGridView4.Columns[3].HeaderText = "功能";
                    Slot4dataGridView4.Columns[4].HeaderText = "檔位";
                    Slot4dataGridView4.Columns[5].HeaderText = "速度";
                    Slot4dataGridView4.Columns[2].HeaderText = "标签";
                    Slot4dataGridView4.Columns[6].HeaderText = "更多";
                    Slot4dataGridView4.Columns[7].HeaderText = "比例";
                    Slot4dataGridView4.Columns[8].HeaderText = "增益(M)";
                    Slot4dataGridView4.Columns[9].HeaderText = "偏移(B)";
                    Slot4dataGridView4.Columns[10].HeaderText = "单位";
                    Slot4dataGridView4.Columns[11].HeaderText = "警报模式";
                    Slot4dataGridView4.Columns[12].HeaderText = "低";
                    Slot4dataGridView4.Columns[13].HeaderText = "高";
                    Slot4dataGridView4.Columns[14].HeaderText = "警报输出";
                    Slot4dataGridView4.Columns[15].HeaderText = "更多";
                    break;
            }
            try
            {
                // Group captions are drawn only while the grid has a DataSource. When it has none,
                // only the header texts are set, and the completion flag below is still set.
                if (Slot4dataGridView4.DataSource != null)
                {
                    ColumnIndex = 0;//第一合併欄
                    // The first group covers columns 0 to 2. Row index -1 addresses the column
                    // header cell. With cutOverflow true, a partly scrolled-out cell is clipped to
                    // its visible part, and a cell that is not displayed gives an empty rectangle
                    // that adds no width.
                    rect1 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect2 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect3 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    // The merged box is inset 1 pixel from the left and top, and its width is the
                    // sum of the header widths minus 2, so it sits inside the 2-pixel outlines.
                    // Example: widths 50, 40 and 80 at X = 0 give X = 1 and width 168.
                    rect1.X += 1;
                    rect1.Y += 1;
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width - 2;
                    // Only the upper half of the header band is covered. With a header height of
                    // 40, the box is 40 / 2 - 2 = 18 pixels tall starting at Y + 1, and the lower
                    // half stays as the grid painted it.
                    rect1.Height = rect1.Height / 2 - 2;
                    myPen.Width = 2;
                    // rect4 to rect6 fetch the same three header cells again, without the inset,
                    // so each column gets its own full outline.
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect5 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect6 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    // The outlines are drawn before the fill. The fill therefore covers the upper
                    // part of the inner borders between merged columns, giving one continuous
                    // caption box above separate column cells.
                    e.Graphics.DrawRectangle(myPen, rect4);
                    e.Graphics.DrawRectangle(myPen, rect5);
                    e.Graphics.DrawRectangle(myPen, rect6);
                    // A new SolidBrush in the header background color blanks the caption area
                    // first, so the group text is not drawn over the cells' own header content.
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    // Centering on both axes places the caption in the middle of the merged box
                    // rather than over any single column.
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The first caption is drawn with the header font and fore color, so it
                    // matches the per-column texts set above.
                    e.Graphics.DrawString(names[0], Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rect1, stringFormat);
                    //-------------------------------------------------
                    ColumnIndex = 3;//第二合併欄
                    // The second group spans four columns, 3 to 6. rect4 first holds column 6 so
                    // that its width enters the sum, and it is fetched again as column 3 below.
                    // The width must be computed before that second fetch.
                    rect1 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect2 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect3 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    // Example: widths 60, 60, 50 and 40 give a merged width of 210 - 2 = 208.
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width - 2;
                    rect1.Height = rect1.Height / 2 - 2;
                    myPen.Width = 2;
                    // rect4 to rect7 now hold columns 3 to 6 unaltered, for the four outlines.
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect5 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect6 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect7 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    e.Graphics.DrawRectangle(myPen, rect4);
                    e.Graphics.DrawRectangle(myPen, rect5);
                    e.Graphics.DrawRectangle(myPen, rect6);
                    e.Graphics.DrawRectangle(myPen, rect7);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The second caption is centered across the four measurement columns.
                    e.Graphics.DrawString(names[1], Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rect1, stringFormat);
                    //---------------------------------------------------
                    ColumnIndex = 7;//第三合併欄
                    // The third group, columns 7 to 10, repeats the same steps with four cells and
                    // caption names[2].
                    rect1 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect2 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect3 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    // Example: four scale columns of 45 pixels give 180 - 2 = 178, and the box
                    // starts 1 pixel right of column 7's left edge.
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width - 2;
                    rect1.Height = rect1.Height / 2 - 2;
                    myPen.Width = 2;
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect5 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect6 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect7 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    // The pen width stays 2 from the first group, so setting it again here has no
                    // effect on the result.
                    e.Graphics.DrawRectangle(myPen, rect4);
                    e.Graphics.DrawRectangle(myPen, rect5);
                    e.Graphics.DrawRectangle(myPen, rect6);
                    e.Graphics.DrawRectangle(myPen, rect7);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The third caption is drawn across the scale columns.
                    e.Graphics.DrawString(names[2], Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rect1, stringFormat);
                    //---------------------------------------------------
                    ColumnIndex = 11;//第四合併欄
                    // The fourth group has five columns, 11 to 15, so rect5 joins the width sum
                    // and rect6 to rect10 take over the outlines.
                    rect1 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect2 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect3 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect4 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    rect5 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 4, -1, true);
                    rect1.X += 1;
                    rect1.Y += 1;
                    // Example: five alarm columns of 50 pixels give 250 - 2 = 248.
                    rect1.Width = rect1.Width + rect2.Width + rect3.Width + rect4.Width + rect5.Width - 2;
                    rect1.Height = rect1.Height / 2 - 2;
                    myPen.Width = 2;
                    rect6 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex, -1, true);
                    rect7 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 1, -1, true);
                    rect8 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 2, -1, true);
                    rect9 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 3, -1, true);
                    rect10 = Slot4dataGridView4.GetCellDisplayRectangle(ColumnIndex + 4, -1, true);
                    // Five outlines, one for each alarm column, are drawn before the caption fill
                    // covers their upper inner edges.
                    e.Graphics.DrawRectangle(myPen, rect6);
                    e.Graphics.DrawRectangle(myPen, rect7);
                    e.Graphics.DrawRectangle(myPen, rect8);
                    e.Graphics.DrawRectangle(myPen, rect9);
                    e.Graphics.DrawRectangle(myPen, rect10);
                    e.Graphics.FillRectangle(new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.BackColor), rect1);
                    stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The last caption uses names[3], the fourth entry of every language array.
                    e.Graphics.DrawString(names[3], Slot4dataGridView4.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot4dataGridView4.ColumnHeadersDefaultCellStyle.ForeColor), rect1, stringFormat);
                }
                // Index 3 of the shared flag array is set to true after each paint that reaches
                // this point, whether or not the grid is bound. A paint that throws skips it.
                Global.ScanSlot4ChannelRefreshFinishFlag[3] = true;
            }
            catch (Exception exp)
            {
                // The message box title follows the same language choice as the headers, and the
                // exception text is shown as is.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                // FormTopMost is invoked with true and then with false, in that order. Invoke runs
                // the delegate on the form's UI thread and waits for it to return.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
        #region Slot1
        /// <summary>
        /// Slot1dataGridView1_CellPainting
        /// </summary>
        private void Slot1dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Drawing runs inside try so that a failure is reported in a message box. In that case
            // e.Handled stays false and the grid paints the cell its default way.
            try
            {
                // Only column header cells are taken over: RowIndex -1 is the header row, and
                // ColumnIndex -1 would be the top-left corner cell, which keeps default painting.
                // Data cells pass through untouched.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // The whole header cell background, borders included, is painted without the
                    // selection highlight (false), before any content.
                    e.PaintBackground(e.CellBounds, false);
                    // r2 is the lower half of the cell. For a 40-pixel header it starts at Y + 20
                    // and is 20 pixels tall. For an odd height such as 41, integer division also
                    // gives Y + 20 and height 20, leaving the last pixel row to the background.
                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // Content painting is limited to r2, so the upper half holds only background.
                    e.PaintContent(r2);
                    // Handled = true stops the grid from painting the header again over this
                    // result.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // The error title is chosen by Global.Languare, with English for 0 and any
                // unlisted value.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                // Same two-step FormTopMost call as in the other handlers, true then false,
                // through Invoke.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot1dataGridView2_CellPainting
        /// </summary>
        private void Slot1dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same header-only test: row -1 with a real column. The corner cell and body cells
                // get the grid's normal drawing.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // Half of the cell height, rounded down. A 30-pixel header puts the content in
                    // the band from Y + 15 to Y + 30.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Without this flag the grid would draw the default header on top, with
                    // content in the upper half again.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // Only the message box title changes with the language setting.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot1dataGridView3_CellPainting
        /// </summary>
        private void Slot1dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // The handler acts only on column header cells of its grid.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // The background fills the full cell height, including the upper half, which
                    // PaintContent leaves untouched.
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // Content is clipped to the lower half rectangle built just above.
                    e.PaintContent(r2);
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // Any exception while painting a header cell ends here. The cell then gets default
                // painting, because Handled was not set.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot1dataGridView4_CellPainting
        /// </summary>
        private void Slot1dataGridView4_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Column headers only. RowIndex -1 with ColumnIndex -1 is the corner header, which
                // is excluded.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // The offset and the height are both half of CellBounds.Height, so r2 ends at
                    // the cell's bottom edge when the height is even.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Marks the header cell as fully painted by this handler.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                // The form is set topmost and then released, one Invoke call each.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
        #region Slot2
        /// <summary>
        /// Slot2dataGridView1_CellPainting
        /// </summary>
        private void Slot2dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells are redrawn in two bands, and every other cell is left to the grid.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // Worked case: a cell at Y = 0, 36 pixels tall, gives r2 at Y = 18, 18 pixels
                    // tall.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Handled is set only after both paint calls succeed.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // On failure the message box shows the exception text under a localized title.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot2dataGridView2_CellPainting
        /// </summary>
        private void Slot2dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only header cells with a valid column index are custom drawn.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // The false argument paints the normal header background rather than a
                    // selected one.
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // Header content is drawn only inside the lower half band.
                    e.PaintContent(r2);
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // Failure report, with the title picked by language.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot2dataGridView3_CellPainting
        /// </summary>
        private void Slot2dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same condition as the other slot handlers: the header row and a real column.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    // The height is halved with integer division, so an odd pixel row at the
                    // bottom keeps only the background.
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Handled suppresses the grid's own header painting for this cell.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot2dataGridView4_CellPainting
        /// </summary>
        private void Slot2dataGridView4_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only column header cells are affected, and row cells keep their normal look.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // Moves the content band down by half the header height.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Tells the grid this header cell is already drawn.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
        #region Slot3
        /// <summary>
        /// Slot3dataGridView1_CellPainting
        /// </summary>
        private void Slot3dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells only, excluding the top-left corner cell.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // Example: a 44-pixel header puts r2 at Y + 22 with height 22.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Set last, so a failure in either paint call leaves default painting in
                    // place.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // Localized error title for the message box.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot3dataGridView2_CellPainting
        /// </summary>
        private void Slot3dataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // The custom two-band drawing applies to column headers only.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    // Only the lower half receives header content.
                    e.PaintContent(r2);
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // Error reporting mirrors the other handlers.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot3dataGridView3_CellPainting
        /// </summary>
        private void Slot3dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header row test: RowIndex -1, ColumnIndex 0 or above.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // r2 starts halfway down the cell.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Prevents the default header rendering for this cell.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Slot3dataGridView4_CellPainting
        /// </summary>
        private void Slot3dataGridView4_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only column header cells of this grid are redrawn here.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    e.PaintBackground(e.CellBounds, false);
                    Rectangle r2 = e.CellBounds;
                    // Half the header height is shifted and kept, so r2 is the lower band of the
                    // header.
                    r2.Y += e.CellBounds.Height / 2;
                    r2.Height = e.CellBounds.Height / 2;
                    e.PaintContent(r2);
                    // Handled stops the grid from repainting the header over this drawing.
                    e.Handled = true;
                }
            }
            catch (Exception exp)
            {
                // The message box title follows Global.Languare, and English is the fallback.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(exp.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                //---Form置頂---
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                // FormTopMost is set true and then false through Invoke, after the message box
                // closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
        #endregion
    }
}
