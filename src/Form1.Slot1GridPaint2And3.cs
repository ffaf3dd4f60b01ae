/*
 * Paints grouped column headers for two Slot1 channel-setup grids. Each Paint handler first picks
 * the header font, the sixteen per-column header texts and four group titles from Global.Languare,
 * and uses English for any value other than CHT or CHS. When the grid has a DataSource, it
 * outlines the header cells of columns 0–2, 3–6, 7–10 and 11–15, then covers the top half of each
 * run with one band that carries a centred group title. Each handler then sets its own slot of
 * Global.ScanSlot1ChannelRefreshFinishFlag. On an exception it shows a localised error box and
 * invokes FormTopMost with true, then false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NationalInstruments.UI;           // for WaveformGraph Control
using NationalInstruments.UI.WindowsForms;
using System.Globalization;             // for Format String, it represent User message Format
using NationalInstruments.VisaNS;       // for RS232 , USB Port, it can't blocking when read data.
//for new list
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Media;                     // for Play .wav sound
namespace DAQ_Data_Logger
{
    public partial class Form1 : Form{
       

        //---Slot1 data grid view paint--- 2013/01/28
     
        private void Slot1dataGridView2_Paint(object sender, PaintEventArgs e)
        {
            // Starting column index of the header group being drawn; it is set to 0, 3, 7 and 11
            // in turn below.
            int i = 0;
            // header is reused as the merged band of each group. header1 and onward hold the
            // neighbouring column header cells, first to add up the band width and then to outline
            // each cell.
            Rectangle header; Rectangle header1; Rectangle header2; Rectangle header3;
            Rectangle header4; Rectangle header5; Rectangle header6; Rectangle header7;
            Rectangle header8; Rectangle header9;
            StringFormat sf;
            // The pen starts at the default width and is set to 2 before any outline is drawn, so
            // every outline below is 2 pixels wide.
            Pen grayPen = new Pen(Color.LightGray);
            // Group titles, one per band: indexes 0 to 3 match the column runs starting at 0, 3, 7
            // and 11.
            string[] strHeader = new string[4];

            // Global.Languare is an int compared against the Global.Language enum values. The
            // font, column texts and group titles are all set in the same case, so the bands and
            // the column headers always show one language.
            switch (Global.Languare)
            {
                case (int)Global.Language.CHT: //Traditional Chinese   
                    // The header style font set here is the one DrawString uses later for the
                    // group titles, so the band text follows the language as well.
                    Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;

                    strHeader[0] = "通道啟用"; strHeader[1] = "量測參數"; strHeader[2] = "比例 (MX + B)"; strHeader[3] = "警報參數";

                    // Header texts are assigned by fixed index, so the grid must have at least 16
                    // columns (0 to 15). These assignments sit before the try block, so an
                    // exception here is not caught by the handler below.
                    Slot1dataGridView2.Columns[0].HeaderText = "掃描"; Slot1dataGridView2.Columns[1].HeaderText = "通道";
                    Slot1dataGridView2.Columns[3].HeaderText = "功能"; Slot1dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView2.Columns[5].HeaderText = "速度"; Slot1dataGridView2.Columns[2].HeaderText = "標籤";
                    Slot1dataGridView2.Columns[6].HeaderText = "更多"; Slot1dataGridView2.Columns[7].HeaderText = "比例";
                    Slot1dataGridView2.Columns[8].HeaderText = "增益(M)"; Slot1dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView2.Columns[10].HeaderText = "單位"; Slot1dataGridView2.Columns[11].HeaderText = "警報模式";
                    Slot1dataGridView2.Columns[12].HeaderText = "低"; Slot1dataGridView2.Columns[13].HeaderText = "高";
                    Slot1dataGridView2.Columns[14].HeaderText = "警報輸出"; Slot1dataGridView2.Columns[15].HeaderText = "更多";

                    break;
                case (int)Global.Language.CHS: //Simple Chnese

                    Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;

                    strHeader[0] = "通道启用"; strHeader[1] = "量测参数"; strHeader[2] = "比例 (MX + B)"; strHeader[3] = "警报参数";

                    Slot1dataGridView2.Columns[0].HeaderText = "扫描"; Slot1dataGridView2.Columns[1].HeaderText = "通道";
                    Slot1dataGridView2.Columns[3].HeaderText = "功能"; Slot1dataGridView2.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView2.Columns[5].HeaderText = "速度"; Slot1dataGridView2.Columns[2].HeaderText = "标签";
                    Slot1dataGridView2.Columns[6].HeaderText = "更多"; Slot1dataGridView2.Columns[7].HeaderText = "比例";
                    Slot1dataGridView2.Columns[8].HeaderText = "增益(M)"; Slot1dataGridView2.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView2.Columns[10].HeaderText = "单位"; Slot1dataGridView2.Columns[11].HeaderText = "警报模式";
                    Slot1dataGridView2.Columns[12].HeaderText = "低"; Slot1dataGridView2.Columns[13].HeaderText = "高";
                    Slot1dataGridView2.Columns[14].HeaderText = "警报输出"; Slot1dataGridView2.Columns[15].HeaderText = "更多";

                    break;


                // ENG has no body of its own and falls through to default, so any other language
                // value also gets the English texts and the Arial font.
                case (int)Global.Language.ENG: //English or default

                default:

                    Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;

                    strHeader[0] = "Channel Enable"; strHeader[1] = "Measure Parameter";
                    strHeader[2] = "Scale (MX + B)"; strHeader[3] = "Alarm Parameter";

                    Slot1dataGridView2.Columns[0].HeaderText = "Scan"; Slot1dataGridView2.Columns[1].HeaderText = "CH";
                    Slot1dataGridView2.Columns[3].HeaderText = "Function"; Slot1dataGridView2.Columns[4].HeaderText = "Range";
                    Slot1dataGridView2.Columns[5].HeaderText = "Speed"; Slot1dataGridView2.Columns[2].HeaderText = "Label";
                    Slot1dataGridView2.Columns[6].HeaderText = "More"; Slot1dataGridView2.Columns[7].HeaderText = "Scale";
                    Slot1dataGridView2.Columns[8].HeaderText = "Gain(M)"; Slot1dataGridView2.Columns[9].HeaderText = "Offset(B)";
                    Slot1dataGridView2.Columns[10].HeaderText = "Unit"; Slot1dataGridView2.Columns[11].HeaderText = "AlarmMode";
                    Slot1dataGridView2.Columns[12].HeaderText = "Low"; Slot1dataGridView2.Columns[13].HeaderText = "High";
                    Slot1dataGridView2.Columns[14].HeaderText = "AlatmOut"; Slot1dataGridView2.Columns[15].HeaderText = "More";

                    break;

            }//switch (Global.Languare)--language select
            // Only the drawing and the flag update are guarded; a failure there shows a message
            // box instead of leaving the Paint event.
            try
            {
                // Without a DataSource nothing is overlaid and the grid keeps its plain headers,
                // but the refresh flag below is still set.
                if (Slot1dataGridView2.DataSource != null)
                {
                    i = 0;
                    // Row index -1 asks for the column header cell. The true argument clips the
                    // rectangle to the displayed part, so a partly scrolled column adds only its
                    // visible width to the band.
                    header = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);

                    // Band geometry: shift in by 1 pixel, widen to the three columns' total minus
                    // 2, and take the top half minus 2. With widths 40, 60 and 80 and a 40-pixel
                    // header at (0,0), the band sits at (1,1) and is 178 wide and 18 high. The
                    // lower half keeps showing each column's own header.
                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;

                    // Fresh copies of the three cells are taken because header has already been
                    // shifted and widened; these unmodified rectangles give the real cell bounds
                    // to outline.
                    header3 = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header4 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header5 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    // Outlines are drawn before the band fill. The fill then hides the inner cell
                    // borders in the top half, so the three columns read as one group there, while
                    // the borders stay visible below.
                    e.Graphics.DrawRectangle(grayPen, header3);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);

                    // The band is painted in the header background colour so that the grid's own
                    // header painting under it is blanked out before the title goes on top.
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), header);
                    // Centred both ways, so the title sits in the middle of the band however wide
                    // the group is.
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    // Title font and colour come from the column header default style, so they
                    // follow the font chosen in the language switch.
                    e.Graphics.DrawString(strHeader[0], Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    // Second group: columns 3 to 6, four cells, titled with strHeader[1]. The
                    // steps match the first group with one more width term.
                    i = 3;
                    header = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);


                    header.X += 1; header.Y += 1;
                    // Width is the sum of four header cells minus 2 for the 1-pixel inset on each
                    // side; for example, 50+70+60+40 gives 218.
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    header4 = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header5 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header6 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header7 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[1], Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    //===slot1 7~10
                    i = 7;
                    // Third group: columns 7 to 10 under strHeader[2], drawn the same way as the
                    // second group.
                    header = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);


                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    header4 = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header5 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header6 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header7 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[2], Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    // Fourth group: columns 11 to 15, five cells. header4 joins the width sum, and
                    // header5 to header9 hold the cells to outline. This run ends at column 15,
                    // the last column given a header text above.
                    i = 11;
                    header = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);
                    header4 = Slot1dataGridView2.GetCellDisplayRectangle(i + 4, -1, true);


                    header.X += 1; header.Y += 1;
                    // Five-cell sum; for example, widths 60, 50, 50, 70 and 40 give a band 270 - 2
                    // = 268 pixels wide.
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width +
                        header4.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    // Recreated after header was shifted, so the outlines use the real cell bounds
                    // rather than the band.
                    header5 = Slot1dataGridView2.GetCellDisplayRectangle(i, -1, true);
                    header6 = Slot1dataGridView2.GetCellDisplayRectangle(i + 1, -1, true);
                    header7 = Slot1dataGridView2.GetCellDisplayRectangle(i + 2, -1, true);
                    header8 = Slot1dataGridView2.GetCellDisplayRectangle(i + 3, -1, true);
                    header9 = Slot1dataGridView2.GetCellDisplayRectangle(i + 4, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);
                    e.Graphics.DrawRectangle(grayPen, header8);
                    e.Graphics.DrawRectangle(grayPen, header9);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    // The last band gets the alarm group title, strHeader[3], centred over all
                    // five columns.
                    e.Graphics.DrawString(strHeader[3], Slot1dataGridView2.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView2.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                }

                // Marks the paint of grid 2 as done in slot 1 of the shared flag array. It is set
                // on every paint that does not throw, with or without a DataSource; grid 3 uses
                // slot 2.
                Global.ScanSlot1ChannelRefreshFinishFlag[1] = true;
            }
            catch (Exception ex)
            {
                // The error box caption follows the same language choice as the headers, with
                // English for any other value.
                switch (Global.Languare)
                {
                    case (int)Global.Language.CHT: //Traditional Chinese   
                        // MessageBox.Show is modal, so the FormTopMost calls below run only after
                        // the user closes the box.
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case (int)Global.Language.CHS: //Simple Chnese
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;


                    case (int)Global.Language.ENG: //English or default

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                }//switch (Global.Languare)--language select
                //--2010/11/26--fix the bug--for the new message always bottom not top
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true }); // to enable TopMost
                // Invoke waits for each call to finish, so the call with true completes before the
                // call with false, and false is the last value passed.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same header painting as Slot1dataGridView2_Paint, but for Slot1dataGridView3, reporting
        /// completion in slot 2 of the flag array. A layout change to one handler has to be
        /// repeated in the other to keep the two grids alike.
        /// </summary>
        private void Slot1dataGridView3_Paint(object sender, PaintEventArgs e)
        {
            // Starting column of the current group: 0, 3, 7, then 11.
            int i = 0;
            Rectangle header; Rectangle header1; Rectangle header2; Rectangle header3;
            Rectangle header4; Rectangle header5; Rectangle header6; Rectangle header7;
            Rectangle header8; Rectangle header9;
            StringFormat sf;
            // One pen serves all outlines; it is set to width 2 before any drawing.
            Pen grayPen = new Pen(Color.LightGray);
            // Four group titles, filled by the language switch below and drawn in the four bands
            // in order.
            string[] strHeader = new string[4];

            // Selects the font, column texts and titles together; values other than CHT and CHS
            // end in the English default.
            switch (Global.Languare)
            {
                case (int)Global.Language.CHT: //Traditional Chinese   
                    Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHT_9_75;

                    strHeader[0] = "通道啟用"; strHeader[1] = "量測參數"; strHeader[2] = "比例 (MX + B)"; strHeader[3] = "警報參數";

                    // Needs at least 16 columns. These lines run outside the try block, so their
                    // exceptions are not shown by the catch below.
                    Slot1dataGridView3.Columns[0].HeaderText = "掃描"; Slot1dataGridView3.Columns[1].HeaderText = "通道";
                    Slot1dataGridView3.Columns[3].HeaderText = "功能"; Slot1dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView3.Columns[5].HeaderText = "速度"; Slot1dataGridView3.Columns[2].HeaderText = "標籤";
                    Slot1dataGridView3.Columns[6].HeaderText = "更多"; Slot1dataGridView3.Columns[7].HeaderText = "比例";
                    Slot1dataGridView3.Columns[8].HeaderText = "增益(M)"; Slot1dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView3.Columns[10].HeaderText = "單位"; Slot1dataGridView3.Columns[11].HeaderText = "警報模式";
                    Slot1dataGridView3.Columns[12].HeaderText = "低"; Slot1dataGridView3.Columns[13].HeaderText = "高";
                    Slot1dataGridView3.Columns[14].HeaderText = "警報輸出"; Slot1dataGridView3.Columns[15].HeaderText = "更多";

                    break;
                case (int)Global.Language.CHS: //Simple Chnese

                    Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontCHS_9_75;

                    strHeader[0] = "通道启用"; strHeader[1] = "量测参数"; strHeader[2] = "比例 (MX + B)"; strHeader[3] = "警报参数";

                    Slot1dataGridView3.Columns[0].HeaderText = "扫描"; Slot1dataGridView3.Columns[1].HeaderText = "通道";
                    Slot1dataGridView3.Columns[3].HeaderText = "功能"; Slot1dataGridView3.Columns[4].HeaderText = "檔位";
                    Slot1dataGridView3.Columns[5].HeaderText = "速度"; Slot1dataGridView3.Columns[2].HeaderText = "标签";
                    Slot1dataGridView3.Columns[6].HeaderText = "更多"; Slot1dataGridView3.Columns[7].HeaderText = "比例";
                    Slot1dataGridView3.Columns[8].HeaderText = "增益(M)"; Slot1dataGridView3.Columns[9].HeaderText = "偏移(B)";
                    Slot1dataGridView3.Columns[10].HeaderText = "单位"; Slot1dataGridView3.Columns[11].HeaderText = "警报模式";
                    Slot1dataGridView3.Columns[12].HeaderText = "低"; Slot1dataGridView3.Columns[13].HeaderText = "高";
                    Slot1dataGridView3.Columns[14].HeaderText = "警报输出"; Slot1dataGridView3.Columns[15].HeaderText = "更多";

                    break;


                // Falls through to default, so English is also used for any unknown language
                // value.
                case (int)Global.Language.ENG: //English or default

                default:

                    Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font = Global.myFontArialN_9_75;

                    strHeader[0] = "Channel Enable"; strHeader[1] = "Measure Parameter";
                    strHeader[2] = "Scale (MX + B)"; strHeader[3] = "Alarm Parameter";

                    Slot1dataGridView3.Columns[0].HeaderText = "Scan"; Slot1dataGridView3.Columns[1].HeaderText = "CH";
                    Slot1dataGridView3.Columns[3].HeaderText = "Function"; Slot1dataGridView3.Columns[4].HeaderText = "Range";
                    Slot1dataGridView3.Columns[5].HeaderText = "Speed"; Slot1dataGridView3.Columns[2].HeaderText = "Label";
                    Slot1dataGridView3.Columns[6].HeaderText = "More"; Slot1dataGridView3.Columns[7].HeaderText = "Scale";
                    Slot1dataGridView3.Columns[8].HeaderText = "Gain(M)"; Slot1dataGridView3.Columns[9].HeaderText = "Offset(B)";
                    Slot1dataGridView3.Columns[10].HeaderText = "Unit"; Slot1dataGridView3.Columns[11].HeaderText = "AlarmMode";
                    Slot1dataGridView3.Columns[12].HeaderText = "Low"; Slot1dataGridView3.Columns[13].HeaderText = "High";
                    Slot1dataGridView3.Columns[14].HeaderText = "AlatmOut"; Slot1dataGridView3.Columns[15].HeaderText = "More";

                    break;

            }//switch (Global.Languare)--language select
            // Guards the drawing and the flag update; an exception goes to the localised message
            // box.
            try
            {
                // With no DataSource only the flag is set and the plain headers remain.
                if (Slot1dataGridView3.DataSource != null)
                {
                    i = 0;
                    // Header cells of columns 0 to 2, clipped to what is displayed.
                    header = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);

                    // Same band shape as in grid 2: inset by 1 pixel, three widths summed minus 2,
                    // and half the height minus 2.
                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;

                    // Unmodified copies of the cells, for outlining at their true bounds.
                    header3 = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header4 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header5 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    // Outlines go first, so the band fill below covers the inner borders in the
                    // top half.
                    e.Graphics.DrawRectangle(grayPen, header3);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);

                    // Fill, then the centred title, both in the header style colours.
                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[0], Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    // Columns 3 to 6 under the measurement title, strHeader[1].
                    i = 3;
                    header = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);


                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    header4 = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header5 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header6 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header7 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[1], Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    // Columns 7 to 10 under the scale title, strHeader[2].
                    i = 7;
                    header = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);


                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    header4 = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header5 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header6 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header7 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header4);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[2], Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);

                    // Columns 11 to 15 under the alarm title, five cells wide.
                    i = 11;
                    header = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header1 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header2 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header3 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);
                    header4 = Slot1dataGridView3.GetCellDisplayRectangle(i + 4, -1, true);


                    header.X += 1; header.Y += 1;
                    header.Width = header.Width + header1.Width + header2.Width + header3.Width +
                        header4.Width - 2;
                    header.Height = header.Height / 2 - 2;

                    grayPen.Width = 2;
                    header5 = Slot1dataGridView3.GetCellDisplayRectangle(i, -1, true);
                    header6 = Slot1dataGridView3.GetCellDisplayRectangle(i + 1, -1, true);
                    header7 = Slot1dataGridView3.GetCellDisplayRectangle(i + 2, -1, true);
                    header8 = Slot1dataGridView3.GetCellDisplayRectangle(i + 3, -1, true);
                    header9 = Slot1dataGridView3.GetCellDisplayRectangle(i + 4, -1, true);
                    e.Graphics.DrawRectangle(grayPen, header5);
                    e.Graphics.DrawRectangle(grayPen, header6);
                    e.Graphics.DrawRectangle(grayPen, header7);
                    e.Graphics.DrawRectangle(grayPen, header8);
                    e.Graphics.DrawRectangle(grayPen, header9);

                    e.Graphics.FillRectangle(new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.BackColor), header);
                    sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center; sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(strHeader[3], Slot1dataGridView3.ColumnHeadersDefaultCellStyle.Font,
                        new SolidBrush(Slot1dataGridView3.ColumnHeadersDefaultCellStyle.ForeColor), header, sf);
                }

                // Slot 2 of the shared flag array records that grid 3 has painted; it is set
                // whether or not a DataSource was present.
                Global.ScanSlot1ChannelRefreshFinishFlag[2] = true;

            }
            catch (Exception ex)
            {
                // The error caption is chosen by language, with English for anything else.
                switch (Global.Languare)
                {
                    case (int)Global.Language.CHT: //Traditional Chinese   
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case (int)Global.Language.CHS: //Simple Chnese
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;


                    case (int)Global.Language.ENG: //English or default

                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                }//switch (Global.Languare)--language select
                //--2010/11/26--fix the bug--for the new message always bottom not top
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true }); // to enable TopMost
                // Same true-then-false FormTopMost sequence as in grid 2's handler, run after the
                // modal message box closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

    }
}
