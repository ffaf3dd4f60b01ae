/*
 * Two handlers respond when the user picks an entry in a ComboBox that edits a cell of one of the
 * two slot‑4 channel grids, Slot4dataGridView1 or Slot4dataGridView2. Each reads the grid's
 * current cell, detaches itself from the combo, and stores the chosen text as that cell's
 * Style.NullValue when the column is 3, 4, 5, 11 or 14. If the stored value counts as changed
 * while the matching monitor flag is on, it selects entry 0 of the matching monitor channel
 * selector and shows a localized warning. Column 3 also refreshes that row through
 * ScanSlot4UpdateRangeSpeed, and column 11 sets which of columns 12–15 are read-only. Unless a
 * branch returns early, the handler moves the current cell back to column 0 and calls the matching
 * ScanSlot4ChannelParameterPaser with true.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles an edit in Slot4dataGridView1, which pairs with Global.ScanMonitorEnableFlag[0],
        /// Monitor1ChanneltoolStripComboBox, ScanSlot4UpdateRangeSpeed1 and
        /// ScanSlot4ChannelParameterPaser1. The column of the current cell picks the branch, and
        /// the combo's text is the value stored.
        /// </summary>
        private void cbSlot4_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // ds holds the combo's SelectedIndex. Each branch sets it, but only the column 11
            // branch reads it, to choose read-only states.
            int ds = 0;
            // The row and column are read before the try block. If CurrentCell is null, the
            // exception here is not caught by this method's message box.
            int j = Slot4dataGridView1.CurrentCell.ColumnIndex;
            int i = Slot4dataGridView1.CurrentCell.RowIndex;
            try
            {
                // If sender is not a ComboBox, cbo is null and the next line throws a
                // NullReferenceException, which the catch block reports in a message box.
                ComboBox cbo = sender as ComboBox;
                // Removing a new delegate for the same method removes a matching subscription, so
                // later selection changes in this combo no longer reach this handler unless it is
                // attached again. The removal comes before every early return, so it happens on
                // every path that gets this far.
                cbo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
                string str;
                string Range;
                string AC;
                string Detector;
                string Resolution;
                switch (j)
                {
                    // Column 3: the chosen text is stored, and then the row's range and speed are
                    // refreshed.
                    case 3:
                        ds = cbo.SelectedIndex;
                        str = cbo.Text;
                        // An empty text returns at once. That skips moving the current cell and
                        // the parser call at the end of the try block.
                        if (string.IsNullOrEmpty(str))
                        {
                            return;
                        }
                        // NullValue is typed object, so != here compares references with the new
                        // string. A warning is raised only when that test reports a change and
                        // monitor 1 is enabled.
                        if ((Slot4dataGridView1.Rows[i].Cells[3].Style.NullValue != str) && Global.ScanMonitorEnableFlag[0])
                        {
                            // Selects the first entry of the monitor 1 channel selector, which
                            // happens together with the warning that monitoring is being closed.
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            // Global.Languare chooses the message text: 1 gives the traditional
                            // Chinese text, 2 the simplified Chinese text, and any other value the
                            // English text.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            // Invoke runs FormTopMost synchronously on the form's thread, first
                            // with true and then with false. The two calls always come in this
                            // order after the message box is closed.
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        // The grid shows Style.NullValue for a cell whose value is null, so this
                        // is the text the cell displays. The comparison above reads it back as the
                        // previous choice.
                        Slot4dataGridView1.Rows[i].Cells[3].Style.NullValue = str;
                        // Passes the row index i so that only this channel's row is updated after
                        // its column 3 choice.
                        this.Invoke(new ScanSlot4UpdateRangeSpeedHandler(this.ScanSlot4UpdateRangeSpeed1), new object[] { i });
                        break;

                    // Column 4 follows the same steps as column 3, but with no follow-up call.
                    case 4:
                        ds = cbo.SelectedIndex;
                        Range = cbo.Text;
                        if (string.IsNullOrEmpty(Range))
                        {
                            return;
                        }
                        if ((Slot4dataGridView1.Rows[i].Cells[4].Style.NullValue != Range) && Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView1.Rows[i].Cells[4].Style.NullValue = Range;
                        break;

                    // Column 5 follows the same steps, but with no follow-up call.
                    case 5:
                        ds = cbo.SelectedIndex;
                        AC = cbo.Text;
                        if (string.IsNullOrEmpty(AC))
                        {
                            return;
                        }
                        if ((Slot4dataGridView1.Rows[i].Cells[5].Style.NullValue != AC) && Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView1.Rows[i].Cells[5].Style.NullValue = AC;
                        break;

                    // Column 11 stores the choice and then uses its SelectedIndex to decide which
                    // of columns 12–15 the user may edit.
                    case 11:
                        ds = cbo.SelectedIndex;
                        Detector = cbo.Text;
                        if (string.IsNullOrEmpty(Detector))
                        {
                            return;
                        }
                        if ((Slot4dataGridView1.Rows[i].Cells[11].Style.NullValue != Detector) && Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView1.Rows[i].Cells[11].Style.NullValue = Detector;
                        // Example: index 1 makes all four cells editable; index 2 locks only
                        // column 12; index 3 locks only column 13. Index 0 and any other value,
                        // including -1 when the text does not match a list entry, lock all four.
                        switch (ds)
                        {
                            case 0:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            default:
                                Slot4dataGridView1.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView1.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        break;

                    // Column 14 stores its choice like the others. It is also one of the cells
                    // whose ReadOnly flag the column 11 branch sets.
                    case 14:
                        ds = cbo.SelectedIndex;
                        Resolution = cbo.Text;
                        if (string.IsNullOrEmpty(Resolution))
                        {
                            return;
                        }
                        if ((Slot4dataGridView1.Rows[i].Cells[14].Style.NullValue != Resolution) && Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView1.Rows[i].Cells[14].Style.NullValue = Resolution;
                        break;
                }
                // Setting CurrentCell to column 0 of the same row leaves the combo cell, which
                // ends its edit. This also runs when the column matched no case; in that situation
                // no cell style was changed.
                Slot4dataGridView1.CurrentCell = Slot4dataGridView1.Rows[i].Cells[0];
                // Called with true after any branch that did not return early, so the parser runs
                // after the new value is already in the cell style.
                this.Invoke(new ScanSlot4ChannelParameterPaserHandler(this.ScanSlot4ChannelParameterPaser1), new object[] { true });
            }
            catch (Exception exception)
            {
                // Any exception from the try block is shown with a localized title, chosen by the
                // same Global.Languare values as the warning. The handler then returns normally,
                // so the grid state stays as far as the steps got before the failure.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                // Runs the same FormTopMost true‑then‑false sequence after the error box is
                // closed.
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
        /// <summary>
        /// Same steps as the handler above, but for Slot4dataGridView2. It uses
        /// Global.ScanMonitorEnableFlag[1], Monitor2ChanneltoolStripComboBox,
        /// ScanSlot4UpdateRangeSpeed2 and ScanSlot4ChannelParameterPaser2, so the two grids keep
        /// separate monitor state.
        /// </summary>
        private void cbSlot4_SelectedIndexChanged2(object sender, EventArgs e)
        {
            // As in the first handler, ds is read only in the column 11 branch.
            int ds = 0;
            // Read outside the try block, so a null CurrentCell in grid 2 throws past this
            // method's message box.
            int j = Slot4dataGridView2.CurrentCell.ColumnIndex;
            int i = Slot4dataGridView2.CurrentCell.RowIndex;
            try
            {
                // A non‑ComboBox sender makes cbo null, and the unsubscribe below then throws into
                // the catch block.
                ComboBox cbo = sender as ComboBox;
                // Detaches this handler from the combo before any early return, so one selection
                // change is handled once.
                cbo.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged2);
                string str;
                string Range;
                string AC;
                string Detector;
                string Resolution;
                switch (j)
                {
                    case 3:
                        ds = cbo.SelectedIndex;
                        str = cbo.Text;
                        // An empty text ends the handler without moving the current cell or
                        // calling the parser.
                        if (string.IsNullOrEmpty(str))
                        {
                            return;
                        }
                        // The warning depends on monitor 2's flag, at index 1. As before, !=
                        // compares the stored object with the new string by reference.
                        if ((Slot4dataGridView2.Rows[i].Cells[3].Style.NullValue != str) && Global.ScanMonitorEnableFlag[1])
                        {
                            // Selects the first entry of the monitor 2 channel selector, together
                            // with the warning that monitoring is being closed.
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        // Stores the choice as the cell's displayed null value, which later
                        // comparisons read as the previous choice.
                        Slot4dataGridView2.Rows[i].Cells[3].Style.NullValue = str;
                        // Refreshes range and speed for row i of grid 2 only.
                        this.Invoke(new ScanSlot4UpdateRangeSpeedHandler(this.ScanSlot4UpdateRangeSpeed2), new object[] { i });
                        break;

                    case 4:
                        ds = cbo.SelectedIndex;
                        Range = cbo.Text;
                        if (string.IsNullOrEmpty(Range))
                        {
                            return;
                        }
                        // Column 4 of grid 2 stores its text the same way, with no follow-up call.
                        if ((Slot4dataGridView2.Rows[i].Cells[4].Style.NullValue != Range) && Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView2.Rows[i].Cells[4].Style.NullValue = Range;
                        break;

                    case 5:
                        ds = cbo.SelectedIndex;
                        AC = cbo.Text;
                        if (string.IsNullOrEmpty(AC))
                        {
                            return;
                        }
                        // Column 5 of grid 2 stores its text the same way, with no follow-up call.
                        if ((Slot4dataGridView2.Rows[i].Cells[5].Style.NullValue != AC) && Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView2.Rows[i].Cells[5].Style.NullValue = AC;
                        break;

                    case 11:
                        ds = cbo.SelectedIndex;
                        Detector = cbo.Text;
                        if (string.IsNullOrEmpty(Detector))
                        {
                            return;
                        }
                        if ((Slot4dataGridView2.Rows[i].Cells[11].Style.NullValue != Detector) && Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView2.Rows[i].Cells[11].Style.NullValue = Detector;
                        // Same index‑to‑lock table as grid 1. For example, index 2 locks column 12
                        // and leaves columns 13–15 editable; index 0 or an unlisted index locks
                        // all four.
                        switch (ds)
                        {
                            case 0:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = false;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = false;
                                break;

                            default:
                                Slot4dataGridView2.Rows[i].Cells[12].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[13].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[14].ReadOnly = true;
                                Slot4dataGridView2.Rows[i].Cells[15].ReadOnly = true;
                                break;
                        }
                        break;

                    case 14:
                        ds = cbo.SelectedIndex;
                        Resolution = cbo.Text;
                        if (string.IsNullOrEmpty(Resolution))
                        {
                            return;
                        }
                        // Column 14 of grid 2 is handled like the other columns. Its ReadOnly
                        // state may already have been set by a column 11 choice.
                        if ((Slot4dataGridView2.Rows[i].Cells[14].Style.NullValue != Resolution) && Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;

                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
                        }
                        Slot4dataGridView2.Rows[i].Cells[14].Style.NullValue = Resolution;
                        break;
                }
                // Moves the selection to column 0 of the same row, which ends editing of the combo
                // cell.
                Slot4dataGridView2.CurrentCell = Slot4dataGridView2.Rows[i].Cells[0];
                // Runs after any branch of this handler that did not return early, using grid 2's
                // parser with true.
                this.Invoke(new ScanSlot4ChannelParameterPaserHandler(this.ScanSlot4ChannelParameterPaser2), new object[] { true });
            }
            catch (Exception exception)
            {
                // Shows the exception message with a title in the language chosen by
                // Global.Languare, then returns without rethrowing.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(exception.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case 2:
                        MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        MessageBox.Show(exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(this.FormTopMost), new object[] { false });
            }
        }
    }
}
