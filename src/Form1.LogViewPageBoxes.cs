/*
 * Handles page navigation for four log views, each selected by an index 0 to 3 into
 * Global.DataLogViewPage, Global.DataLogViewTotalPage and Global.DataLogViewStartFlag. Each view
 * shows its current page in two tool strip text boxes, and every handler rewrites both boxes from
 * the stored page so they always show the same number. Pressing Enter in a box, or clicking first,
 * previous, next or last, changes the stored page and then calls the view's StartLogViewJob method
 * with false. The buttons do nothing while the view's start flag is set or while it has no pages.
 * The Enter path stores any valid page but starts a job only when the flag is clear. Leaving a box
 * throws away text that was never committed with Enter.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Commits a typed page for view index 3 when Enter is pressed in the first box of its
        /// pair. Every other key passes through untouched, so normal typing still reaches the box.
        /// </summary>
        private void LogViewPageToolStripTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            long TargetPage = 0;
            // '\r' is the character KeyPress reports for the Enter key, so only Enter commits the
            // entry.
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Int64.Parse accepts surrounding spaces and a leading sign but throws
                    // FormatException for empty or non-numeric text and OverflowException for a
                    // value beyond the long range. Both are caught below, and the boxes are reset.
                    TargetPage = Int64.Parse(LogViewPageToolStripTextBox4.Text);
                    // Accepts only 1 through the view's total. With 5 total pages, 3 is taken,
                    // while 0, -2 or 6 go to the else branch. When the total is 0, no value can
                    // pass, so an empty log cannot be paged by typing.
                    if ((TargetPage > 0) && (TargetPage <= Global.DataLogViewTotalPage[3]))
                    {
                        // The page is stored before the boxes are refreshed because both boxes are
                        // rewritten from the stored value, not from the typed text. This
                        // normalises the display: typing ' 007' shows '7' afterwards.
                        Global.DataLogViewPage[3] = TargetPage;
                        // en-US formatting of these positive values gives plain digits with no
                        // separators. The second box copies the first box's text, so the pair
                        // matches exactly.
                        LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                        // A job starts only when the view's flag is clear. While the flag is set,
                        // the new page is still stored and shown, but nothing is launched from
                        // here.
                        if (!Global.DataLogViewStartFlag[3])
                        {
                            StartLogViewJob4(false);
                        }
                    }
                    else
                    {
                        // Out-of-range numbers raise no message. The boxes simply revert to the
                        // stored page, which undoes the entry without notice.
                        LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                    }
                }
                catch (System.FormatException)
                {
                    // Global.Languare picks the message language: 1 gives Traditional Chinese
                    // text, 2 gives Simplified Chinese, and 0 or any other value gives English.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // After the message box closes, the boxes show the unchanged stored page.
                    // Nothing was written to Global.DataLogViewPage before the parse failed.
                    LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                }
                catch (Exception ex)
                {
                    // Any other exception, such as OverflowException for a number too long for a
                    // long, shows the exception's own message. Only the title is chosen by
                    // language.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // This is the same reset as in the other branches, so a box never keeps
                    // rejected text after Enter.
                    LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                }
            }
        }
        /// <summary>
        /// Handles Enter for view index 0 from the second box of its pair. The accepted value is
        /// also written into the first box, so committing from either box of a pair gives the same
        /// result.
        /// </summary>
        private void LogViewPage1ToolStripTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            long TargetPage = 0;
            if (e.KeyChar == '\r')
            {
                try
                {
                    TargetPage = Int64.Parse(LogViewPage1ToolStripTextBox1.Text);
                    // Index 0 of each Global array belongs with the controls ending in Box1 and
                    // with StartLogViewJob1. Mixing indices here would page one view while
                    // displaying another view's number.
                    if ((TargetPage > 0) && (TargetPage <= Global.DataLogViewTotalPage[0]))
                    {
                        // Stored first so the boxes below show the committed value. For example,
                        // '+3' is shown as '3'.
                        Global.DataLogViewPage[0] = TargetPage;
                        LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                        if (!Global.DataLogViewStartFlag[0])
                        {
                            // Both boxes already show the target page when StartLogViewJob1 is
                            // called.
                            StartLogViewJob1(false);
                        }
                    }
                    else
                    {
                        // A number outside 1..total leaves the stored page as it was and puts that
                        // old value back in both boxes.
                        LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                    }
                }
                catch (System.FormatException)
                {
                    // The message depends only on the language setting. Global.DataLogViewPage is
                    // not touched on this path.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // Resets both boxes to the stored page so the unparseable text disappears once
                    // the message is dismissed.
                    LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                }
                catch (Exception ex)
                {
                    // This catch covers anything other than FormatException, including overflow,
                    // and shows the exception text itself.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // The same reset as above keeps the pair in step after any failure.
                    LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                }
            }
        }
        /// <summary>
        /// View index 1, paired with the controls ending in Box2 and with StartLogViewJob2. Its
        /// steps match the handler for view index 0 one for one, so any change to one view's
        /// handler needs the same change in the others.
        /// </summary>
        private void LogViewPage1ToolStripTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            long TargetPage = 0;
            if (e.KeyChar == '\r')
            {
                try
                {
                    TargetPage = Int64.Parse(LogViewPage1ToolStripTextBox2.Text);
                    // With a total of 12, entering '12' is accepted, while '13' puts the previous
                    // page back into both boxes.
                    if ((TargetPage > 0) && (TargetPage <= Global.DataLogViewTotalPage[1]))
                    {
                        // The value becomes the page that the next and previous buttons for this
                        // view step from.
                        Global.DataLogViewPage[1] = TargetPage;
                        LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                        // When the flag is set, no job call is made and only the stored number
                        // changes.
                        if (!Global.DataLogViewStartFlag[1])
                        {
                            StartLogViewJob2(false);
                        }
                    }
                    else
                    {
                        LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                    }
                }
                catch (System.FormatException)
                {
                    // Same localised conversion error as for the other views.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // The reset uses the view's own index 1, so the other views' boxes are never
                    // touched.
                    LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                }
            }
        }
        /// <summary>
        /// View index 2, paired with the controls ending in Box3 and with StartLogViewJob3. The
        /// logic is the same as the neighbouring handlers.
        /// </summary>
        private void LogViewPage1ToolStripTextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            long TargetPage = 0;
            if (e.KeyChar == '\r')
            {
                try
                {
                    TargetPage = Int64.Parse(LogViewPage1ToolStripTextBox3.Text);
                    // The upper bound is view index 2's own total. Each view pages independently
                    // of the others.
                    if ((TargetPage > 0) && (TargetPage <= Global.DataLogViewTotalPage[2]))
                    {
                        Global.DataLogViewPage[2] = TargetPage;
                        LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                        if (!Global.DataLogViewStartFlag[2])
                        {
                            // Started only when view index 2's flag is clear.
                            StartLogViewJob3(false);
                        }
                    }
                    else
                    {
                        LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                    }
                }
                catch (System.FormatException)
                {
                    // The parse failed before any state changed, so only the message and the reset
                    // follow.
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                }
            }
        }
        /// <summary>
        /// View index 3 again, this time from the second box of the pair. It repeats the first
        /// box's handler, so either box commits the same page.
        /// </summary>
        private void LogViewPage1ToolStripTextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            long TargetPage = 0;
            if (e.KeyChar == '\r')
            {
                try
                {
                    TargetPage = Int64.Parse(LogViewPage1ToolStripTextBox4.Text);
                    // The same 1..total rule applies. A total of 0 rejects every number.
                    if ((TargetPage > 0) && (TargetPage <= Global.DataLogViewTotalPage[3]))
                    {
                        Global.DataLogViewPage[3] = TargetPage;
                        LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                        if (!Global.DataLogViewStartFlag[3])
                        {
                            // Called only when view index 3's flag is clear.
                            StartLogViewJob4(false);
                        }
                    }
                    else
                    {
                        LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                        LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                    }
                }
                catch (System.FormatException)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show("無法轉換", "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show("无法转换", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show("Unable to convert", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    // The boxes revert to the last committed page for view index 3.
                    LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                }
                catch (Exception ex)
                {
                    switch (Global.Languare)
                    {
                        case 1:
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 2:
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case 0:
                        default:
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }
                    LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                    LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                }
            }
        }
        /// <summary>
        /// Leaving the box without pressing Enter discards the typed text. Both boxes of view index
        /// 0 are rewritten from the stored page, so the display always matches the last committed
        /// page.
        /// </summary>
        private void LogViewPageToolStripTextBox1_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
        }
        /// <summary>
        /// Same restore for view index 1 when its first box loses focus.
        /// </summary>
        private void LogViewPageToolStripTextBox2_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
        }
        /// <summary>
        /// Same restore for view index 2.
        /// </summary>
        private void LogViewPageToolStripTextBox3_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
        }
        /// <summary>
        /// Same restore for view index 3.
        /// </summary>
        private void LogViewPageToolStripTextBox4_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
        }
        /// <summary>
        /// The second box of each pair has a matching Leave handler, so the restore happens
        /// whichever box loses focus.
        /// </summary>
        private void LogViewPage1ToolStripTextBox1_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
        }
        /// <summary>
        /// Restores view index 1's pair from its stored page.
        /// </summary>
        private void LogViewPage1ToolStripTextBox2_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
        }
        /// <summary>
        /// Restores view index 2's pair from its stored page.
        /// </summary>
        private void LogViewPage1ToolStripTextBox3_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
        }
        /// <summary>
        /// Restores view index 3's pair from its stored page.
        /// </summary>
        private void LogViewPage1ToolStripTextBox4_Leave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
        }
        /// <summary>
        /// Always rewrites the index 0 pair from Global.DataLogViewPage[0], whatever control raised
        /// the event. Any uncommitted text in those boxes is lost when the mouse leaves.
        /// </summary>
        private void LogViewPageToolStripTextBox_MouseLeave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
        }
        /// <summary>
        /// The body is the same as the handler above. It also refreshes only the index 0 pair.
        /// </summary>
        private void LogViewPage1ToolStripTextBox_MouseLeave(object sender, EventArgs e)
        {
            LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
            LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
        }
        /// <summary>
        /// Moves view 0 forward one page only if it is not on the last page, its start flag is
        /// clear and it has at least one page. For example, page 4 of 5 becomes 5 and a job starts,
        /// while a click on page 5 of 5 does nothing.
        /// </summary>
        private void LogViewNextPageToolStripButton1_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[0] < Global.DataLogViewTotalPage[0]) && (!Global.DataLogViewStartFlag[0]) && (Global.DataLogViewTotalPage[0] > 0))
            {
                // The increment runs only after the bound check, so this button cannot push the
                // page past the total.
                Global.DataLogViewPage[0]++;
                LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                // No second flag check is needed because the guard above already required the flag
                // to be clear.
                StartLogViewJob1(false);
            }
        }

        /// <summary>
        /// Next page for view index 1, with the same three conditions on index 1's state.
        /// </summary>
        private void LogViewNextPageToolStripButton2_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[1] < Global.DataLogViewTotalPage[1]) && (!Global.DataLogViewStartFlag[1]) && (Global.DataLogViewTotalPage[1] > 0))
            {
                // With total 3, page 2 becomes 3. A further click is then refused by the
                // page-below-total test.
                Global.DataLogViewPage[1]++;
                LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                StartLogViewJob2(false);
            }
        }

        /// <summary>
        /// Next page for view index 2.
        /// </summary>
        private void LogViewNextPageToolStripButton3_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[2] < Global.DataLogViewTotalPage[2]) && (!Global.DataLogViewStartFlag[2]) && (Global.DataLogViewTotalPage[2] > 0))
            {
                Global.DataLogViewPage[2]++;
                LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                StartLogViewJob3(false);
            }
        }

        /// <summary>
        /// Next page for view index 3. The page is updated and shown before StartLogViewJob4 is
        /// called.
        /// </summary>
        private void LogViewNextPageToolStripButton4_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[3] < Global.DataLogViewTotalPage[3]) && (!Global.DataLogViewStartFlag[3]) && (Global.DataLogViewTotalPage[3] > 0))
            {
                Global.DataLogViewPage[3]++;
                LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                StartLogViewJob4(false);
            }
        }

        /// <summary>
        /// Moves view 0 back one page. The page-above-1 test keeps the result at 1 or more. Page 2
        /// becomes 1, and another click on page 1 is ignored.
        /// </summary>
        private void LogViewPrevPageToolStripButton1_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[0] > 1) && (!Global.DataLogViewStartFlag[0]) && (Global.DataLogViewTotalPage[0] > 0))
            {
                // The guard runs first, so the decrement can never reach 0.
                Global.DataLogViewPage[0]--;
                LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                StartLogViewJob1(false);
            }
        }

        /// <summary>
        /// Previous page for view index 1. It needs the flag clear and a non-zero total, like every
        /// button here.
        /// </summary>
        private void LogViewPrevPageToolStripButton2_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[1] > 1) && (!Global.DataLogViewStartFlag[1]) && (Global.DataLogViewTotalPage[1] > 0))
            {
                Global.DataLogViewPage[1]--;
                LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                StartLogViewJob2(false);
            }
        }

        /// <summary>
        /// Previous page for view index 2.
        /// </summary>
        private void LogViewPrevPageToolStripButton3_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[2] > 1) && (!Global.DataLogViewStartFlag[2]) && (Global.DataLogViewTotalPage[2] > 0))
            {
                Global.DataLogViewPage[2]--;
                LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                StartLogViewJob3(false);
            }
        }

        /// <summary>
        /// Previous page for view index 3.
        /// </summary>
        private void LogViewPrevPageToolStripButton4_Click(object sender, EventArgs e)
        {
            if ((Global.DataLogViewPage[3] > 1) && (!Global.DataLogViewStartFlag[3]) && (Global.DataLogViewTotalPage[3] > 0))
            {
                Global.DataLogViewPage[3]--;
                LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                StartLogViewJob4(false);
            }
        }

        /// <summary>
        /// Jumps view 0 to its final page. Unlike Next, it does not compare with the current page,
        /// so clicking while already on the last page sets the same value and still calls the job.
        /// </summary>
        private void LogViewLastPageToolStripButton1_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[0]) && (Global.DataLogViewTotalPage[0] > 0))
            {
                // The total-above-0 guard makes sure the page set here is at least 1. For a total
                // of 8, the page becomes 8.
                Global.DataLogViewPage[0] = Global.DataLogViewTotalPage[0];
                LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                StartLogViewJob1(false);
            }
        }

        /// <summary>
        /// Last page for view index 1.
        /// </summary>
        private void LogViewLastPageToolStripButton2_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[1]) && (Global.DataLogViewTotalPage[1] > 0))
            {
                Global.DataLogViewPage[1] = Global.DataLogViewTotalPage[1];
                LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                StartLogViewJob2(false);
            }
        }

        /// <summary>
        /// Last page for view index 2.
        /// </summary>
        private void LogViewLastPageToolStripButton3_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[2]) && (Global.DataLogViewTotalPage[2] > 0))
            {
                Global.DataLogViewPage[2] = Global.DataLogViewTotalPage[2];
                LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                StartLogViewJob3(false);
            }
        }

        /// <summary>
        /// Last page for view index 3.
        /// </summary>
        private void LogViewLastPageToolStripButton4_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[3]) && (Global.DataLogViewTotalPage[3] > 0))
            {
                Global.DataLogViewPage[3] = Global.DataLogViewTotalPage[3];
                LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                StartLogViewJob4(false);
            }
        }

        /// <summary>
        /// Jumps view 0 to page 1 under the same guards as Last. This also calls the job when the
        /// view is already on page 1.
        /// </summary>
        private void LogViewFirstPageToolStripButton1_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[0]) && (Global.DataLogViewTotalPage[0] > 0))
            {
                // Page numbers start at 1 throughout this code. The Enter handlers reject 0 and
                // the previous buttons stop at 1.
                Global.DataLogViewPage[0] = 1;
                LogViewPageToolStripTextBox1.Text = Global.DataLogViewPage[0].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox1.Text = LogViewPageToolStripTextBox1.Text;
                StartLogViewJob1(false);
            }
        }

        /// <summary>
        /// First page for view index 1.
        /// </summary>
        private void LogViewFirstPageToolStripButton2_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[1]) && (Global.DataLogViewTotalPage[1] > 0))
            {
                Global.DataLogViewPage[1] = 1;
                LogViewPageToolStripTextBox2.Text = Global.DataLogViewPage[1].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox2.Text = LogViewPageToolStripTextBox2.Text;
                StartLogViewJob2(false);
            }
        }

        /// <summary>
        /// First page for view index 2.
        /// </summary>
        private void LogViewFirstPageToolStripButton3_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[2]) && (Global.DataLogViewTotalPage[2] > 0))
            {
                Global.DataLogViewPage[2] = 1;
                LogViewPageToolStripTextBox3.Text = Global.DataLogViewPage[2].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox3.Text = LogViewPageToolStripTextBox3.Text;
                StartLogViewJob3(false);
            }
        }

        /// <summary>
        /// First page for view index 3, which completes the four views. Each view keeps its own
        /// page, total and flag at index 3 of the shared arrays.
        /// </summary>
        private void LogViewFirstPageToolStripButton4_Click(object sender, EventArgs e)
        {
            if ((!Global.DataLogViewStartFlag[3]) && (Global.DataLogViewTotalPage[3] > 0))
            {
                Global.DataLogViewPage[3] = 1;
                LogViewPageToolStripTextBox4.Text = Global.DataLogViewPage[3].ToString(new CultureInfo("en-US"));
                LogViewPage1ToolStripTextBox4.Text = LogViewPageToolStripTextBox4.Text;
                StartLogViewJob4(false);
            }
        }
    }
}
