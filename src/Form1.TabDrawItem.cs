/*
 * Owner-draws the tab headers of eight tab controls: four ConfigureChannels controls and four
 * SlotConfigure controls, each with its own DrawItem handler whose body differs only in the
 * control it reads. On every call, a handler walks all of its control's tabs, fills each header
 * rectangle with a brush chosen by tab position, and draws the tab text centred in that rectangle.
 * The selected tab is marked by a change of font style. The ConfigureChannels handlers color
 * headers by position and pick a bold font family from Global.Languare. The SlotConfigure handlers
 * use transparent fills, one Arial Narrow font, and blue text for the selected tab. Any exception
 * is shown in a message box whose caption follows Global.Languare, after which FormTopMost is
 * invoked with true and then with false.
 */
using System;
using System.Drawing; 
using System.Windows.Forms; 
using System.Data.OleDb; 
using System.Data.SqlClient; 
using System.Timers; 
using NationalInstruments.VisaNS; 
using NationalInstruments.UI; 
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;

namespace DAQ_Data_Logger 

{ 
    public partial class Form1 : Form 
    { 

        /// <summary>
        /// Handles DrawItem for ConfigureChannels1 by repainting every tab header, not only the one
        /// named by e.Index. Each time the event is raised, the whole strip is redrawn, so with N
        /// tabs a full repaint that raises the event once per tab paints N×N headers. The body
        /// reads only ConfigureChannels1 and e.Graphics, so if it were wired to another control it
        /// would still paint ConfigureChannels1's tabs onto that control's surface.
        /// </summary>
        private void ConfigureChannels1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Four header fills, one for each tab position 0 to 3, plus black for the caption
                // text. A fresh set is built on every call, so a color changed here affects only
                // this handler and not the other ConfigureChannels copies.
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.LightCyan);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.LightGreen);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.LightYellow);
                SolidBrush ConfigureChannelsWait = new SolidBrush(Color.LightPink);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                // Centres the caption both horizontally and vertically inside the rectangle handed
                // to DrawString, so text longer than the tab is clipped evenly on both sides.
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // Bounded by TabPages.Count, so a control with no pages draws nothing, and adding
                // or removing pages needs no change here.
                for (int i = 0; i < ConfigureChannels1.TabPages.Count; i++)
                {
                    // GetTabRect gives the header bounds in the tab control's client coordinates,
                    // which is the space e.Graphics paints in for this event.
                    Rectangle r = ConfigureChannels1.GetTabRect(i);
                    // The color comes from the position, not from the page. With six pages, the
                    // headers read cyan, green, yellow, pink, cyan, cyan; reordering pages moves
                    // the colors with the index, not with the page.
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        case 3: e.Graphics.FillRectangle(ConfigureChannelsWait, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // SelectedIndex is -1 when no page is selected, so no header matches and every
                    // caption is drawn without underline.
                    if (ConfigureChannels1.SelectedIndex == i)
                    {
                        // Only the font family follows Global.Languare. Size 9.75 and Bold are the
                        // same in every branch, and the selected tab adds Underline. Traditional
                        // maps to 新細明體, Simple to SimSun, and any other value to Arial Narrow.
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            // Every Global.Languare value other than Traditional and Simple lands
                            // here, so a newly added language value gets Arial Narrow unless its
                            // own case is written in both switches.
                            default: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                        }
                    }
                    else
                    {
                        // Unselected headers use the same family choice as the branch above but
                        // plain Bold. These two switches must stay in step for selected and
                        // unselected captions to share a typeface.
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels1.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception anywhere in the loop ends this pass: headers already painted stay
                // as they are, and the loop does not reach the remaining ones. The message box
                // caption is picked from Global.Languare with the same three-way choice as the
                // fonts.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost runs through Invoke, first with true and then with false. Each call
                // completes before the next starts, because Invoke runs the delegate on the form's
                // UI thread and waits for it; a DrawItem handler is already on that thread.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// Same drawing as ConfigureChannels1_DrawItem, but the tab count, header rectangles,
        /// selection test and captions all come from ConfigureChannels2. Any change to colors,
        /// fonts or the error path has to be repeated in each of the four copies for the
        /// ConfigureChannels controls to keep looking alike.
        /// </summary>
        private void ConfigureChannels2_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.LightCyan);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.LightGreen);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.LightYellow);
                SolidBrush ConfigureChannelsWait = new SolidBrush(Color.LightPink);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // The loop bound and every lookup inside it name ConfigureChannels2, so this
                // handler stays tied to that control whatever sender is passed in.
                for (int i = 0; i < ConfigureChannels2.TabPages.Count; i++)
                {
                    Rectangle r = ConfigureChannels2.GetTabRect(i);
                    // Same position-to-color mapping as the first control: indices 0 to 3 get
                    // cyan, green, yellow and pink, and index 4 or higher falls back to cyan.
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        case 3: e.Graphics.FillRectangle(ConfigureChannelsWait, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // The selected header gets Bold plus Underline in the language-dependent
                    // family; all others get Bold only.
                    if (ConfigureChannels2.SelectedIndex == i)
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels2.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure, the rest of this pass is skipped, and the error text is shown under
                // a caption chosen by Global.Languare.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // The same true-then-false FormTopMost sequence as the other handlers, run
                // synchronously through Invoke after the message box is closed.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// A copy of the ConfigureChannels drawing bound to ConfigureChannels3 throughout,
        /// including the loop bound and the GetTabRect calls. Its tabs get the same four position
        /// colors and language-dependent fonts as the other three.
        /// </summary>
        private void ConfigureChannels3_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.LightCyan);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.LightGreen);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.LightYellow);
                SolidBrush ConfigureChannelsWait = new SolidBrush(Color.LightPink);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // Walks every page of ConfigureChannels3 on each call, not only the one given in
                // e.Index.
                for (int i = 0; i < ConfigureChannels3.TabPages.Count; i++)
                {
                    Rectangle r = ConfigureChannels3.GetTabRect(i);
                    // Position 0 is cyan, 1 green, 2 yellow, 3 pink; a fifth or later tab repeats
                    // cyan.
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        case 3: e.Graphics.FillRectangle(ConfigureChannelsWait, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // The selected tab is underlined in addition to bold; a SelectedIndex of -1
                    // leaves every header bold only.
                    if (ConfigureChannels3.SelectedIndex == i)
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels3.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error caption follows Global.Languare, so switching the language also
                // switches the title of this message box.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // After the message box closes, FormTopMost receives true and then false, in that
                // order.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The last ConfigureChannels copy, bound to ConfigureChannels4. It keeps the same colors,
        /// centring, fonts and error handling, and must be edited alongside the other three.
        /// </summary>
        private void ConfigureChannels4_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.LightCyan);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.LightGreen);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.LightYellow);
                SolidBrush ConfigureChannelsWait = new SolidBrush(Color.LightPink);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // As in the other copies, an empty TabPages collection skips all drawing.
                for (int i = 0; i < ConfigureChannels4.TabPages.Count; i++)
                {
                    Rectangle r = ConfigureChannels4.GetTabRect(i);
                    // For example, on a three-page control the headers are cyan, green and yellow,
                    // and the pink brush is created but not drawn.
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        case 3: e.Graphics.FillRectangle(ConfigureChannelsWait, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // Only the tab matching ConfigureChannels4.SelectedIndex gets the underlined
                    // font; the comparison runs once per tab index.
                    if (ConfigureChannels4.SelectedIndex == i)
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold | FontStyle.Underline), ConfigureChannelsText, r, p); break;
                        }
                    }
                    else
                    {
                        switch (Global.Languare)
                        {
                            case Global.LanguareSelect.Traditional: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("新細明體", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            case Global.LanguareSelect.Simple: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("SimSun", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                            default: e.Graphics.DrawString(ConfigureChannels4.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Bold), ConfigureChannelsText, r, p); break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception here stops painting the remaining headers of ConfigureChannels4 for
                // this pass only; the next DrawItem event starts over from tab 0.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // Both FormTopMost calls go through Invoke, so they run one after the other on the
                // UI thread before the handler returns.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// Handles DrawItem for SlotConfigure1 with the same whole-strip repaint as the
        /// ConfigureChannels handlers, but without per-position colors or language-dependent fonts.
        /// Every caption is Arial Narrow 9.75 whatever Global.Languare holds; only the error
        /// caption follows the language.
        /// </summary>
        private void SlotConfigure1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // All three fills are Color.Transparent, whose alpha is zero. Under the default
                // SourceOver compositing, filling with them leaves the header background as it
                // was, so only the caption is visible.
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                // Blue marks the selected caption; unselected captions use the black brush above.
                SolidBrush SelectText = new SolidBrush(Color.Blue);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < SlotConfigure1.TabPages.Count; i++)
                {
                    Rectangle r = SlotConfigure1.GetTabRect(i);
                    // Indices 0, 1, 2 and above all map to transparent brushes, so every header
                    // looks the same whichever branch is taken.
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }
                    // Selection changes both color and style. The selected caption is blue and
                    // underlined without bold, and the others are black Regular; with
                    // SelectedIndex -1, every caption is black.
                    if (SlotConfigure1.SelectedIndex == i)
                    {
                        e.Graphics.DrawString(SlotConfigure1.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Underline), SelectText, r, p);
                    }
                    else
                    {
                        e.Graphics.DrawString(SlotConfigure1.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Regular), ConfigureChannelsText, r, p);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are reported the same way as in the ConfigureChannels handlers, with the
                // caption chosen from Global.Languare.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost is invoked with true and then with false after the message box
                // closes.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// Same drawing as SlotConfigure1_DrawItem, with every count, rectangle, selection test and
        /// caption read from SlotConfigure2. Changes to the font, colors or selection marking need
        /// repeating across all four SlotConfigure copies.
        /// </summary>
        private void SlotConfigure2_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                SolidBrush SelectText = new SolidBrush(Color.Blue);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // Repaints all of SlotConfigure2's headers on each event, not only the tab in
                // e.Index.
                for (int i = 0; i < SlotConfigure2.TabPages.Count; i++)
                {
                    Rectangle r = SlotConfigure2.GetTabRect(i);
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // Blue underlined text for the selected page, black regular text for the rest;
                    // the font family is fixed at Arial Narrow here.
                    if (SlotConfigure2.SelectedIndex == i)
                    {
                        e.Graphics.DrawString(SlotConfigure2.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Underline), SelectText, r, p);
                    }
                    else
                    {
                        e.Graphics.DrawString(SlotConfigure2.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Regular), ConfigureChannelsText, r, p);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The message box caption follows Global.Languare even though the tab fonts in
                // this handler do not.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // The same synchronous true-then-false FormTopMost sequence as every other handler
                // in this class.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// A copy of the SlotConfigure drawing bound to SlotConfigure3, with transparent fills and
        /// a blue underlined caption for the selected tab.
        /// </summary>
        private void SlotConfigure3_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                SolidBrush SelectText = new SolidBrush(Color.Blue);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // The loop bound comes from SlotConfigure3.TabPages.Count, so headers added at
                // design time are covered without edits.
                for (int i = 0; i < SlotConfigure3.TabPages.Count; i++)
                {
                    Rectangle r = SlotConfigure3.GetTabRect(i);
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // For example, with SelectedIndex 1 on a three-page control, tab 1 is drawn
                    // blue and underlined, and tabs 0 and 2 are drawn black and regular.
                    if (SlotConfigure3.SelectedIndex == i)
                    {
                        e.Graphics.DrawString(SlotConfigure3.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Underline), SelectText, r, p);
                    }
                    else
                    {
                        e.Graphics.DrawString(SlotConfigure3.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Regular), ConfigureChannelsText, r, p);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception stops this pass partway; headers already drawn remain, and the next
                // DrawItem event repaints from the start.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // FormTopMost receives true and then false through Invoke before the handler
                // returns.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }

        /// <summary>
        /// The last SlotConfigure copy, bound to SlotConfigure4. It must stay in step with the
        /// other three for the slot tab strips to look alike.
        /// </summary>
        private void SlotConfigure4_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                SolidBrush ConfigureChannelsInitial = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsSet = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsRunning = new SolidBrush(Color.Transparent);
                SolidBrush ConfigureChannelsText = new SolidBrush(Color.Black);
                SolidBrush SelectText = new SolidBrush(Color.Blue);
                StringFormat p = new StringFormat();
                p.Alignment = StringAlignment.Center;
                p.LineAlignment = StringAlignment.Center;
                // Every tab of SlotConfigure4 is repainted on each event, so the cost grows with
                // the square of the tab count over a full repaint.
                for (int i = 0; i < SlotConfigure4.TabPages.Count; i++)
                {
                    Rectangle r = SlotConfigure4.GetTabRect(i);
                    switch (i)
                    {
                        case 0: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                        case 1: e.Graphics.FillRectangle(ConfigureChannelsSet, r); break;
                        case 2: e.Graphics.FillRectangle(ConfigureChannelsRunning, r); break;
                        default: e.Graphics.FillRectangle(ConfigureChannelsInitial, r); break;
                    }

                    // The selected header alone gets the blue underlined font; every other header
                    // gets the black regular one.
                    if (SlotConfigure4.SelectedIndex == i)
                    {
                        e.Graphics.DrawString(SlotConfigure4.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Underline), SelectText, r, p);
                    }
                    else
                    {
                        e.Graphics.DrawString(SlotConfigure4.TabPages[i].Text, new Font("Arial Narrow", 9.75f, FontStyle.Regular), ConfigureChannelsText, r, p);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The caption is picked from Global.Languare, with ERROR used for any value other
                // than Traditional and Simple.
                switch (Global.Languare)
                {

                    case Global.LanguareSelect.Traditional: MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case Global.LanguareSelect.Simple: MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    default: MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }
                // As in the other handlers, FormTopMost is called with true first and false
                // second, each completing on the UI thread before the next.
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new Object[] { false });
            }
        }
    }
} 
