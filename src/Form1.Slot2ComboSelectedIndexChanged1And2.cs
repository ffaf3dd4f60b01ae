/*
 * Handles combo-box edits in the two slot-2 scan channel grids. Each handler reads which column
 * and row of its grid is being edited and saves the chosen text in that cell's Style.NullValue.
 * For the measure-mode column, it also switches which of columns 12 to 15 can be edited. Grid 1
 * uses index 0 of the shared Global arrays and the Monitor1 selector; grid 2 uses index 1 and
 * Monitor2. When a stored value really changes while that grid's monitor flag is set, the monitor
 * selector is reset and a warning is shown in the language chosen by Global.Languare. Unless the
 * text is empty, the handler then moves the current cell off the combo column and runs the grid's
 * channel parameter parser.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using NationalInstruments;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 掃描2卡類設定
        //掃描2卡設定
        private void cbSlot2_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // index holds the combo's SelectedIndex, but only the measure-mode branch (column 11)
            // reads it, to decide which cells of the row become editable.
            int index = 0;
            // Column and row are taken from CurrentCell first, before the try block, because the
            // end of this handler moves CurrentCell to another column; every later cell lookup
            // uses these saved values.
            int ColumnIndex = Slot2dataGridView1.CurrentCell.ColumnIndex;
            int RowIndex = Slot2dataGridView1.CurrentCell.RowIndex;

            try
            {
                // The sender is used as a ComboBox; if it is some other type, cb is null and the
                // next line throws, which ends in the catch block's error box.
                ComboBox cb = sender as ComboBox;
                // The handler detaches itself from the combo before doing anything else, so later
                // selection changes on that combo do not re-enter it. Every path below, including
                // the early returns, leaves it detached, so whatever attached it must attach it
                // again for the next edit.
                cb.SelectedIndexChanged -= cbSlot2_SelectedIndexChanged1;

                // Only columns 3, 4, 5, 11 and 14 have branches. For any other column nothing is
                // stored, but the current cell is still moved and the parser still runs.
                switch (ColumnIndex)
                {
                    case 3://Range
                        index = cb.SelectedIndex;
                        string strRange = cb.Text;

                        // Empty text ends the handler at once: nothing is stored, CurrentCell
                        // stays where it is and the parser is not called.
                        if (string.IsNullOrEmpty(strRange))
                        {
                            return;
                        }

                        // The chosen text is compared with the text saved in the cell's
                        // Style.NullValue on the previous pass. On a first selection, NullValue is
                        // null (or not a string, which "as string" also turns into null), so it
                        // always counts as a change. Example: saved "A", chosen "A" gives no
                        // warning, only the store below.
                        if ((Slot2dataGridView1.Rows[RowIndex].Cells[3].Style.NullValue as string) != strRange)
                        {
                            // The warning path needs both a real change and monitoring switched on
                            // for grid 1, which is flag index 0.
                            if (Global.ScanMonitorEnableFlag[0] == true)
                            {
                                // The Monitor 1 channel selector is set back to its first entry
                                // before the warning, whose text tells the user the monitor has
                                // been closed.
                                Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                                // Global.Languare picks the message: 1 gives traditional Chinese,
                                // 2 gives simplified Chinese, and any other value gives English.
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

                                // FormTopMost runs with true and then with false through Invoke.
                                // Called on the UI thread, Invoke runs each delegate
                                // synchronously, so both calls finish in this order before the
                                // handler goes on.
                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // The text is stored whether or not it changed. NullValue is what the grid
                        // shows when the cell has no value, and it is also the reference the next
                        // pass compares against.
                        Slot2dataGridView1.Rows[RowIndex].Cells[3].Style.NullValue = strRange;

                        // For card models other than 2 and 7, a new range also runs
                        // ScanSlot2UpdateRangeSpeed1 for this row, synchronously through Invoke;
                        // models 2 and 7 skip it.
                        if (Global.ScanSlot2CardModel[0] != 2 && Global.ScanSlot2CardModel[0] != 7)
                        {
                            //連動更新Range, Speed
                            this.Invoke(new ScanSlot2UpdateRangeSpeedHandler(ScanSlot2UpdateRangeSpeed1), RowIndex);
                        }
                        break;

                    // Column 4 follows the same steps as the range column (empty check, compare
                    // with NullValue, warn if monitoring, store), but it triggers no dependent
                    // update.
                    case 4:
                        index = cb.SelectedIndex;
                        string strDisplay = cb.Text;

                        if (string.IsNullOrEmpty(strDisplay))
                        {
                            return;
                        }

                        // A matching NullValue means the user picked the value already shown, so
                        // no warning is raised.
                        if ((Slot2dataGridView1.Rows[RowIndex].Cells[4].Style.NullValue as string) != strDisplay)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Stored unconditionally, as for the range column, so the next comparison
                        // uses this text.
                        Slot2dataGridView1.Rows[RowIndex].Cells[4].Style.NullValue = strDisplay;
                        break;

                    // Column 5 works exactly like column 4, with its own cell's NullValue as the
                    // reference.
                    case 5:
                        index = cb.SelectedIndex;
                        string strSpeed = cb.Text;

                        if (string.IsNullOrEmpty(strSpeed))
                        {
                            return;
                        }

                        // Same change test as above, applied to cell 5 of the saved row.
                        if ((Slot2dataGridView1.Rows[RowIndex].Cells[5].Style.NullValue as string) != strSpeed)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // The speed text becomes cell 5's displayed value and the next reference.
                        Slot2dataGridView1.Rows[RowIndex].Cells[5].Style.NullValue = strSpeed;
                        break;

                    // Column 11 is the measure mode. Besides storing its text, it uses the
                    // selected position to lock or unlock columns 12 to 15 of the same row.
                    case 11:
                        index = cb.SelectedIndex;
                        string strMeasureMode = cb.Text;

                        if (string.IsNullOrEmpty(strMeasureMode))
                        {
                            return;
                        }

                        // Change detection and the monitor warning run before the lock states are
                        // set, so the warning box is shown even when only the editable cells
                        // change afterwards.
                        if ((Slot2dataGridView1.Rows[RowIndex].Cells[11].Style.NullValue as string) != strMeasureMode)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // The measure-mode text is saved before the lock switch, so the parser at
                        // the end sees both the new text and the new ReadOnly states.
                        Slot2dataGridView1.Rows[RowIndex].Cells[11].Style.NullValue = strMeasureMode;

                        // The switch uses SelectedIndex, not the text, so the mapping depends on
                        // the order of the combo's items. Tracing it: 0 locks all four cells; 1
                        // unlocks all four; 2 locks only 12; 3 locks only 13; any other value,
                        // including -1 with no item selected, locks all four.
                        switch (index)
                        {
                            case 0:
                                Slot2dataGridView1.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[14].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot2dataGridView1.Rows[RowIndex].Cells[12].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[13].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot2dataGridView1.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[13].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot2dataGridView1.Rows[RowIndex].Cells[12].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView1.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            // Default leaves the row in the same all-locked state as index 0.
                            default:
                                Slot2dataGridView1.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[14].ReadOnly = true;
                                Slot2dataGridView1.Rows[RowIndex].Cells[15].ReadOnly = true;  
                                break;
                        }
                        break;

                    // Column 14 is one of the cells the measure mode can lock. The grid does not
                    // open a read-only cell for editing, so this branch runs only while column 11
                    // has left it unlocked.
                    case 14:
                        index = cb.SelectedIndex;
                        string strUnit = cb.Text;

                        if (string.IsNullOrEmpty(strUnit))
                        {
                            return;
                        }

                        // Same NullValue comparison, here for cell 14.
                        if ((Slot2dataGridView1.Rows[RowIndex].Cells[14].Style.NullValue as string) != strUnit)
                        {
                            if (Global.ScanMonitorEnableFlag[0] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Only the text is stored here; no other cells of the row are touched.
                        Slot2dataGridView1.Rows[RowIndex].Cells[14].Style.NullValue = strUnit;
                        break;
                }

                // Setting CurrentCell to another cell ends the edit of the combo cell. Models 2
                // and 7 move to column 1 of the same row, and every other model moves to column 0.
                if (Global.ScanSlot2CardModel[0] == 2 || Global.ScanSlot2CardModel[0] == 7)
                {
                    Slot2dataGridView1.CurrentCell = Slot2dataGridView1.Rows[RowIndex].Cells[1];
                }
                else
                {
                    Slot2dataGridView1.CurrentCell = Slot2dataGridView1.Rows[RowIndex].Cells[0];
                }

                // The grid 1 parser runs last, with true, after the new text is already in
                // NullValue. The early returns above skip it.
                this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser1), true);
            }
            catch (Exception ex)
            {
                // An error from any step inside the try, including the delegates run through
                // Invoke, since Invoke rethrows their exceptions, is shown with ex.Message under a
                // title in the language from Global.Languare.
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

                // The same FormTopMost true-then-false pair that follows each warning also follows
                // the error box.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Same steps as cbSlot2_SelectedIndexChanged1, but for Slot2dataGridView2: the Global
        /// arrays are read at index 1, Monitor2 is reset, and the helpers called are
        /// ScanSlot2UpdateRangeSpeed2 and ScanSlot2ChannelParameterPaser2.
        /// </summary>
        private void cbSlot2_SelectedIndexChanged2(object sender, EventArgs e)
        {
            int index = 0;
            // Column and row come from grid 2's CurrentCell and are saved before the try, because
            // the end of the handler moves that cell.
            int ColumnIndex = Slot2dataGridView2.CurrentCell.ColumnIndex;
            int RowIndex = Slot2dataGridView2.CurrentCell.RowIndex;

            try
            {
                ComboBox cb = sender as ComboBox;
                // Detaches this grid-2 handler only; the early returns below also leave it
                // detached.
                cb.SelectedIndexChanged -= cbSlot2_SelectedIndexChanged2;

                // As in grid 1, only columns 3, 4, 5, 11 and 14 store anything; other columns fall
                // through to the cell move and the parser.
                switch (ColumnIndex)
                {
                    case 3://Range
                        index = cb.SelectedIndex;
                        string strRange = cb.Text;

                        // Empty text returns before any store, cell move or parser call.
                        if (string.IsNullOrEmpty(strRange))
                        {
                            return;
                        }

                        // A null or non-string NullValue counts as a change, so the first
                        // selection in a cell can warn.
                        if ((Slot2dataGridView2.Rows[RowIndex].Cells[3].Style.NullValue as string) != strRange)
                        {
                            // Grid 2 checks monitor flag index 1, not 0.
                            if (Global.ScanMonitorEnableFlag[1] == true)
                            {
                                // Resets the Monitor 2 selector, not the Monitor 1 selector.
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Saves the range text as the cell's displayed value and the next
                        // comparison reference.
                        Slot2dataGridView2.Rows[RowIndex].Cells[3].Style.NullValue = strRange;

                        // The card-model test reads ScanSlot2CardModel[1]; models 2 and 7 again
                        // skip the row update.
                        if (Global.ScanSlot2CardModel[1] != 2 && Global.ScanSlot2CardModel[1] != 7)
                        {
                            //連動更新Range, Speed
                            this.Invoke(new ScanSlot2UpdateRangeSpeedHandler(ScanSlot2UpdateRangeSpeed2), RowIndex);
                        }
                        break;

                    // Column 4 of grid 2: compare, warn if monitoring, store, and nothing more.
                    case 4:
                        index = cb.SelectedIndex;
                        string strDisplay = cb.Text;

                        if (string.IsNullOrEmpty(strDisplay))
                        {
                            return;
                        }

                        // No warning when the chosen text equals the saved NullValue.
                        if ((Slot2dataGridView2.Rows[RowIndex].Cells[4].Style.NullValue as string) != strDisplay)
                        {
                            if (Global.ScanMonitorEnableFlag[1] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Stored on every non-empty pass.
                        Slot2dataGridView2.Rows[RowIndex].Cells[4].Style.NullValue = strDisplay;
                        break;

                    // Column 5 of grid 2 follows the same steps as column 4.
                    case 5:
                        index = cb.SelectedIndex;
                        string strSpeed = cb.Text;

                        if (string.IsNullOrEmpty(strSpeed))
                        {
                            return;
                        }

                        // The same change test, applied to cell 5 of the saved row.
                        if ((Slot2dataGridView2.Rows[RowIndex].Cells[5].Style.NullValue as string) != strSpeed)
                        {
                            if (Global.ScanMonitorEnableFlag[1] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // The speed text becomes cell 5's displayed value and the next reference.
                        Slot2dataGridView2.Rows[RowIndex].Cells[5].Style.NullValue = strSpeed;
                        break;

                    // Measure-mode column of grid 2; after storing, it sets the lock state of
                    // cells 12 to 15.
                    case 11:
                        index = cb.SelectedIndex;
                        string strMeasureMode = cb.Text;

                        if (string.IsNullOrEmpty(strMeasureMode))
                        {
                            return;
                        }

                        // The warning is decided before the lock states change, as in grid 1.
                        if ((Slot2dataGridView2.Rows[RowIndex].Cells[11].Style.NullValue as string) != strMeasureMode)
                        {
                            if (Global.ScanMonitorEnableFlag[1] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Saved before the lock switch, so the parser sees the new text.
                        Slot2dataGridView2.Rows[RowIndex].Cells[11].Style.NullValue = strMeasureMode;

                        // The mapping is the same as grid 1: 0 all locked, 1 all open, 2 only 12
                        // locked, 3 only 13 locked, anything else all locked.
                        switch (index)
                        {
                            case 0:
                                Slot2dataGridView2.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[14].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[15].ReadOnly = true;
                                break;

                            case 1:
                                Slot2dataGridView2.Rows[RowIndex].Cells[12].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[13].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            case 2:
                                Slot2dataGridView2.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[13].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            case 3:
                                Slot2dataGridView2.Rows[RowIndex].Cells[12].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[14].ReadOnly = false;
                                Slot2dataGridView2.Rows[RowIndex].Cells[15].ReadOnly = false;
                                break;

                            // Any other index, -1 included, gives the all-locked state.
                            default:
                                Slot2dataGridView2.Rows[RowIndex].Cells[12].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[13].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[14].ReadOnly = true;
                                Slot2dataGridView2.Rows[RowIndex].Cells[15].ReadOnly = true;  
                                break;
                        }
                        break;

                    // Column 14 of grid 2 stores its text only; it is reachable only while the
                    // measure mode leaves it unlocked.
                    case 14:
                        index = cb.SelectedIndex;
                        string strUnit = cb.Text;

                        if (string.IsNullOrEmpty(strUnit))
                        {
                            return;
                        }

                        // The same NullValue comparison, here for cell 14.
                        if ((Slot2dataGridView2.Rows[RowIndex].Cells[14].Style.NullValue as string) != strUnit)
                        {
                            if (Global.ScanMonitorEnableFlag[1] == true)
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

                                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                                this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            }
                        }

                        // Only the text is stored; no other cells change.
                        Slot2dataGridView2.Rows[RowIndex].Cells[14].Style.NullValue = strUnit;
                        break;
                }

                // Chooses the cell to move to from ScanSlot2CardModel[1]: column 1 for models 2
                // and 7, column 0 otherwise, which ends the combo edit.
                if (Global.ScanSlot2CardModel[1] == 2 || Global.ScanSlot2CardModel[1] == 7)
                {
                    Slot2dataGridView2.CurrentCell = Slot2dataGridView2.Rows[RowIndex].Cells[1];
                }
                else
                {
                    Slot2dataGridView2.CurrentCell = Slot2dataGridView2.Rows[RowIndex].Cells[0];
                }

                // Runs grid 2's parser last, with true, once the row holds the new values.
                this.Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser2), true);
            }
            catch (Exception ex)
            {
                // Reports any exception from the try with ex.Message and a localized title.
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

                // The error box is followed by the same FormTopMost true-then-false pair.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
    }
}
