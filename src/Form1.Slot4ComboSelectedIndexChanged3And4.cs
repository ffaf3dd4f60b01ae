/*
 * Handles a finished selection in the combo box that edits a cell of two scan grids,
 * Slot4dataGridView3 and Slot4dataGridView4, and detaches selection handlers from slot combo
 * boxes. Each grid handler reads the current cell's row and column, detaches itself from the
 * combo, and stores the chosen text in that cell's style NullValue. If monitoring for that grid is
 * on and the stored text differs, it first resets the grid's monitor channel list and warns in the
 * language picked by Global.Languare. A range choice also sets which of the row's four range cells
 * can be edited. Unless cut short by empty text or an exception, each handler then moves the
 * current cell to column 0 and calls the grid's parameter parser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.VisaNS;
using NPOI.SS.UserModel;   //EXCEL NPOI.dll
using NPOI.HSSF.UserModel; //EXCEL NPOI.dll
using NPOI.XSSF.UserModel; //EXCEL NPOI.dll
using System.Threading;
using System.Data.OleDb;
using NationalInstruments.UI;
using System.Security.Cryptography;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region "Slot Event"
        /// <summary>
        /// Runs when the combo box editing a cell of Slot4dataGridView3 changes its selection. The
        /// grid's current cell decides which column rule applies; columns 3, 4, 5, 11 and 14 are
        /// handled, and any other column only reaches the shared steps after the switch.
        /// Global.ScanMonitorEnableFlag[2] and Monitor3ChanneltoolStripComboBox tie this grid to
        /// its monitor, while the grid-4 handler below uses index 3 and the Monitor4 list.
        /// </summary>
        private void cbSlot4_SelectedIndexChanged3(object sender, EventArgs e)
        {
            // Holds the combo's SelectedIndex for the column-11 branch; SelectedIndex is -1 when
            // no item is chosen, and that branch treats -1 like any unknown choice.
            int index = 0;
            // Row and column are read before the try, so the grid is expected to have a current
            // cell when the event fires. They are captured before the shared steps move
            // CurrentCell to column 0, so row still names the edited row afterwards.
            int col = Slot4dataGridView3.CurrentCell.ColumnIndex;
            int row = Slot4dataGridView3.CurrentCell.RowIndex;

            try
            {
                // With as, a sender that is not a ComboBox becomes null, and the unsubscribe on
                // the next line then throws into the catch, which reports it.
                ComboBox cb = sender as ComboBox;

                // Detaching first means later selection changes of this editor do not re-enter
                // this method until the handler is attached again. A new EventHandler for the same
                // method and target equals the attached one, so this removes it; removing a
                // handler that is not attached does nothing. The early returns below come after
                // this, so the handler stays detached on them too.
                cb.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged3);

                string newFunc;

                // Each handled column follows the same pattern: read the text, return on empty,
                // warn if the value changed while monitoring, then store the text. Only columns 3
                // and 11 do extra work.
                switch (col)
                {
                    // Besides storing the text, the function column is the only case that
                    // refreshes the row through ScanSlot4UpdateRangeSpeed3.
                    case 3:     //Function
                        {
                            index = cb.SelectedIndex;
                            // Text is the string shown in the combo and is what gets stored, while
                            // SelectedIndex matters only for the range rules.
                            newFunc = cb.Text;
                            // An empty text returns at once. That skips the store, the move to
                            // column 0 and the parser call, so the cell keeps its previous
                            // display.
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            // A warning is raised only when the stored text differs from the new
                            // one and monitoring for this grid is on; with monitoring off, the
                            // value is stored without a warning.
                            if (Slot4dataGridView3.Rows[row].Cells[3].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[2])
                            {
                                // Entry 0 of the grid-3 monitor channel list is selected before
                                // the message, which reports the monitor as closed; if that list
                                // has a selection handler, it runs before the message box appears.
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                // Language code 0 and any unknown value show the English text; 1
                                // and 2 show the two Chinese-script versions of the same warning.
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                // After the modal message box closes, FormTopMost is called with
                                // true and then false through Invoke. On the UI thread Invoke
                                // calls it directly, and the last value passed is false.
                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            // The chosen text goes into the cell style's NullValue, which a
                            // DataGridView displays when the cell value is null or DBNull; this
                            // code leaves the cell's Value untouched. The change check above
                            // compares against this stored text on the next selection.
                            Slot4dataGridView3.Rows[row].Cells[3].Style.NullValue = newFunc;
                            // This runs after NullValue is set, so ScanSlot4UpdateRangeSpeed3
                            // receives a row whose function text has already changed.
                            Invoke(new ScanSlot4UpdateRangeSpeedHandler(ScanSlot4UpdateRangeSpeed3), row);
                        }
                        break;
                    // Column 4 repeats the warn-and-store steps with no follow-up of its own and
                    // relies on the shared steps after the switch.
                    case 4:
                        {
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            // The same change check as column 3, applied to cell 4 of the row.
                            if (Slot4dataGridView3.Rows[row].Cells[4].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView3.Rows[row].Cells[4].Style.NullValue = newFunc;
                        }
                        break;
                    // Column 5 follows the identical sequence for cell 5.
                    case 5:
                        {
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            if (Slot4dataGridView3.Rows[row].Cells[5].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView3.Rows[row].Cells[5].Style.NullValue = newFunc;
                        }
                        break;
                    // The range choice is stored like the other columns. Its SelectedIndex then
                    // locks or unlocks the four range cells, 12 to 15, of the same row.
                    case 11:    //Range
                        {

                            // The index is read here because the read-only rules below depend on
                            // the item's position in the list.
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;

                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            // This is the change check for the range cell; a warning does not stop
                            // the locks below from being applied.
                            if (Slot4dataGridView3.Rows[row].Cells[11].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            // The text is stored before the read-only switch runs.
                            Slot4dataGridView3.Rows[row].Cells[11].Style.NullValue = newFunc;
                            // The position of the choice, not its text, decides the locks, so
                            // reordering the combo items changes which cells open. Example: index
                            // 2 locks cell 12 and opens cells 13, 14 and 15, while index 3 locks
                            // only cell 13.
                            switch (index)
                            {
                                // Index 0 locks all four range cells.
                                case 0:
                                    {
                                        Slot4dataGridView3.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView3.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView3.Rows[row].Cells[14].ReadOnly = true;  //acRange
                                        Slot4dataGridView3.Rows[row].Cells[15].ReadOnly = true;  //freqRange
                                    }
                                    break;
                                // Index 1 opens all four range cells for editing.
                                case 1:
                                    {
                                        Slot4dataGridView3.Rows[row].Cells[12].ReadOnly = false;  //dcRange
                                        Slot4dataGridView3.Rows[row].Cells[13].ReadOnly = false;  //resRange
                                        Slot4dataGridView3.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView3.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                // Index 2 keeps only cell 12 locked.
                                case 2:
                                    {
                                        Slot4dataGridView3.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView3.Rows[row].Cells[13].ReadOnly = false;  //resRange
                                        Slot4dataGridView3.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView3.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                // Index 3 keeps only cell 13 locked.
                                case 3:
                                    {
                                        Slot4dataGridView3.Rows[row].Cells[12].ReadOnly = false;  //dcRange
                                        Slot4dataGridView3.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView3.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView3.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                // Any other index, including -1 for no selection or an item past
                                // the fourth, locks all four cells, as index 0 does.
                                default:
                                    {
                                        Slot4dataGridView3.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView3.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView3.Rows[row].Cells[14].ReadOnly = true;  //acRange
                                        Slot4dataGridView3.Rows[row].Cells[15].ReadOnly = true;  //freqRange
                                    }
                                    break;
                            }
                        }
                        break;
                    // The AC range column is stored and warned on like columns 4 and 5; unlike
                    // column 11, it changes no read-only flags.
                    case 14:     //AC range
                        {
                            index = cb.SelectedIndex;                          
                            newFunc = cb.Text;

                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }

                            // This is the change check for cell 14, with the same monitor reset
                            // and warning.
                            if (Slot4dataGridView3.Rows[row].Cells[14].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[2])
                            {
                                Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView3.Rows[row].Cells[14].Style.NullValue = newFunc;
                        }
                        break;
                    // Other columns store nothing but still reach the move to column 0 and the
                    // parser call below.
                    default:
                        break;
                }
            
                // Moving the current cell to column 0 of the same row takes the grid out of
                // editing the combo cell. The row was captured before this step, so it still
                // refers to the edited row.
                Slot4dataGridView3.CurrentCell = Slot4dataGridView3.Rows[row].Cells[0];

                // The grid-3 parser is called with true whenever the switch was not cut short by
                // an early return, including for unhandled columns. An exception thrown inside it
                // comes back through Invoke into the catch.
                Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser3), true);                    
            }
            catch (Exception ex)
            {
                // Any exception in the try, including one raised inside an invoked method, is
                // reported with its message and a title in the selected language; nothing is
                // rethrown.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The error dialog is followed by the same FormTopMost true-then-false pair as the
                // warning.
                Invoke(new FormTopMostHandler(FormTopMost), true);
                Invoke(new FormTopMostHandler(FormTopMost), false);                
            }
        }

        /// <summary>
        /// This is the grid-4 twin of the method above, with the same column cases, checks and
        /// read-only rules. It works on Slot4dataGridView4 with Global.ScanMonitorEnableFlag[3],
        /// Monitor4ChanneltoolStripComboBox, ScanSlot4UpdateRangeSpeed4 and
        /// ScanSlot4ChannelParameterPaser4. A change made to one copy has to be repeated in the
        /// other to keep the two grids alike.
        /// </summary>
        private void cbSlot4_SelectedIndexChanged4(object sender, EventArgs e)
        {
            int index = 0;
            // As in grid 3, the current cell is read before the try and is expected to exist when
            // the event fires.
            int col = Slot4dataGridView4.CurrentCell.ColumnIndex;
            int row = Slot4dataGridView4.CurrentCell.RowIndex;

            try
            {
                // A sender that is not a ComboBox becomes null here, and the unsubscribe on the
                // next line then throws into the catch.
                ComboBox cb = sender as ComboBox;

                // This detaches the grid's own handler, cbSlot4_SelectedIndexChanged4, before any
                // early return, so it does not fire again until it is attached anew.
                cb.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged4);

                string newFunc;

                switch (col)
                {
                    case 3:     //Function
                        {
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            // Flag index 3 belongs to this grid, so a change warns only while grid
                            // 4's monitor is enabled.
                            if (Slot4dataGridView4.Rows[row].Cells[3].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[3])
                            {
                                // The grid-4 monitor channel list is reset to its first entry
                                // before the warning is shown.
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView4.Rows[row].Cells[3].Style.NullValue = newFunc;
                            // Only the function column triggers the grid-4 range and speed update,
                            // and only after the new text is stored.
                            Invoke(new ScanSlot4UpdateRangeSpeedHandler(ScanSlot4UpdateRangeSpeed4), row);
                        }
                        break;
                    // Column 4 only stores its text after the change check.
                    case 4:
                        {
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            if (Slot4dataGridView4.Rows[row].Cells[4].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView4.Rows[row].Cells[4].Style.NullValue = newFunc;                            
                        }
                        break;
                    // Column 5 stores its text the same way, with no follow-up of its own.
                    case 5:
                        {
                            index = cb.SelectedIndex;
                            newFunc = cb.Text;
                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            if (Slot4dataGridView4.Rows[row].Cells[5].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView4.Rows[row].Cells[5].Style.NullValue = newFunc;                            
                        }
                        break;
                    // This is the range column for grid 4; its SelectedIndex drives the same locks
                    // on cells 12 to 15 as in grid 3.
                    case 11:    //Range
                        {

                            index = cb.SelectedIndex;
                            newFunc = cb.Text;

                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }
                            // The grid-4 change check for the range cell is gated by flag index 3.
                            if (Slot4dataGridView4.Rows[row].Cells[11].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView4.Rows[row].Cells[11].Style.NullValue = newFunc;                            

                            // The mapping matches grid 3: 0 locks all, 1 opens all, 2 locks cell
                            // 12 only, 3 locks cell 13 only, and anything else locks all. Example:
                            // index 1 sets ReadOnly to false on cells 12, 13, 14 and 15.
                            switch (index)
                            {
                                case 0:
                                    {
                                        Slot4dataGridView4.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView4.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView4.Rows[row].Cells[14].ReadOnly = true;  //acRange
                                        Slot4dataGridView4.Rows[row].Cells[15].ReadOnly = true;  //freqRange
                                    }
                                    break;
                                case 1:
                                    {
                                        Slot4dataGridView4.Rows[row].Cells[12].ReadOnly = false;  //dcRange
                                        Slot4dataGridView4.Rows[row].Cells[13].ReadOnly = false;  //resRange
                                        Slot4dataGridView4.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView4.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                case 2:
                                    {
                                        Slot4dataGridView4.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView4.Rows[row].Cells[13].ReadOnly = false;  //resRange
                                        Slot4dataGridView4.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView4.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                case 3:
                                    {
                                        Slot4dataGridView4.Rows[row].Cells[12].ReadOnly = false;  //dcRange
                                        Slot4dataGridView4.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView4.Rows[row].Cells[14].ReadOnly = false;  //acRange
                                        Slot4dataGridView4.Rows[row].Cells[15].ReadOnly = false;  //freqRange
                                    }
                                    break;
                                default:
                                    {
                                        Slot4dataGridView4.Rows[row].Cells[12].ReadOnly = true;  //dcRange
                                        Slot4dataGridView4.Rows[row].Cells[13].ReadOnly = true;  //resRange
                                        Slot4dataGridView4.Rows[row].Cells[14].ReadOnly = true;  //acRange
                                        Slot4dataGridView4.Rows[row].Cells[15].ReadOnly = true;  //freqRange
                                    }
                                    break;
                            }
                        }
                        break;
                    // The AC range for grid 4 stores its text without touching the read-only
                    // flags.
                    case 14:     //AC range
                        {
                            index = cb.SelectedIndex;                          
                            newFunc = cb.Text;

                            if (string.IsNullOrEmpty(newFunc))
                            {
                                return;
                            }

                            // The grid-4 check compares cell 14's stored text against the new
                            // text.
                            if (Slot4dataGridView4.Rows[row].Cells[14].Style.NullValue != newFunc && Global.ScanMonitorEnableFlag[3])
                            {
                                Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                                switch (Global.Languare)
                                {
                                    case 0:
                                    default:
                                        MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 1:
                                        MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    case 2:
                                        MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }

                                Invoke(new FormTopMostHandler(FormTopMost), true);
                                Invoke(new FormTopMostHandler(FormTopMost), false);             
                            }
                            Slot4dataGridView4.Rows[row].Cells[14].Style.NullValue = newFunc;                            
                        }
                        break;
                    // Other columns go straight to the shared steps below.
                    default:
                        break;
                }

                // The edit of the combo cell ends by moving to column 0 of the captured row.
                Slot4dataGridView4.CurrentCell = Slot4dataGridView4.Rows[row].Cells[0];

                // The grid-4 parser is called with true only when no early return for empty text
                // happened.
                Invoke(new ScanSlot4ChannelParameterPaserHandler(ScanSlot4ChannelParameterPaser4), true);                
            }
            catch (Exception ex)
            {
                // Errors are reported as in grid 3, with the title chosen by Global.Languare.
                switch (Global.Languare)
                {
                    case 0:
                    default:
                        MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // The same true-then-false FormTopMost pair follows the error dialog.
                Invoke(new FormTopMostHandler(FormTopMost), true);                
                Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Detaches cbSlot1_SelectedIndexChanged1 from the sending combo box, so that handler no
        /// longer fires for it; detaching a handler that is not attached does nothing.
        /// </summary>
        private void cbSlot1_SelectedIndexLeave(Object sender, EventArgs e)
        {
            // Unlike the as used in the grid handlers, this direct cast throws
            // InvalidCastException for a sender that is not a ComboBox, and nothing here catches
            // it.
            ComboBox cb = (ComboBox)sender;
            cb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged1);
        }

        /// <summary>
        /// This is the same detach for slot 2, removing cbSlot2_SelectedIndexChanged1.
        /// </summary>
        private void cbSlot2_SelectedIndexLeave(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged1);
        }

        /// <summary>
        /// This is the same detach for slot 3, removing cbSlot3_SelectedIndexChanged1.
        /// </summary>
        private void cbSlot3_SelectedIndexLeave(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged1);
        }

        /// <summary>
        /// Slot 4 detaches cbSlot4_SelectedIndexChanged1, while the grid-3 and grid-4 handlers
        /// above remove themselves when they fire.
        /// </summary>
        private void cbSlot4_SelectedIndexLeave(Object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            cb.SelectedIndexChanged -= new EventHandler(cbSlot4_SelectedIndexChanged1);
        }

        #endregion
    }
}
