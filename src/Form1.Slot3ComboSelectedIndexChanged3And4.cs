/*
 * Handles selection changes from combo boxes that edit two per-slot channel grids,
 * Slot3dataGridView3 and Slot3dataGridView4. The two grids share one column layout and read
 * entries 2 and 3 of the Global arrays. Each handler detaches itself from the combo and takes the
 * chosen text for the grid's current cell. For columns 3, 4, 5, 11 and 14 it stores that text as
 * the cell's Style.NullValue, and if the value changes while monitoring is on for the slot, it
 * resets the slot's monitor channel combo and shows a localized warning. Column 11 also sets which
 * of cells 12 to 15 in the row can be edited, and column 3 may refresh the row's range and speed
 * lists. Afterwards the current cell moves to column 0 or 1, the slot's channel parameter parser
 * runs with true, and any exception is shown in a localized error dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles a selection change in a combo box that edits Slot3dataGridView3, the grid tied
        /// to entry 2 of Global.ScanMonitorEnableFlag and Global.ScanSlot3CardModel. What it does
        /// depends on which column the grid's current cell is in. Columns other than 3, 4, 5, 11
        /// and 14 store nothing, but they still go through the current-cell move and the parser
        /// call at the end.
        /// </summary>
        private void cbSlot3_SelectedIndexChanged3(object sender, EventArgs e)
        {
            // Each case fills this from the combo's SelectedIndex, but only column 11 uses it, to
            // choose the read-only pattern for cells 12 to 15.
            int index = 0;
            // Column and row come from the grid's current cell, which is the cell hosting the
            // combo. They are read before anything moves the current cell. The end of the method
            // moves it, and these copies keep every step aimed at the edited row.
            int column = Slot3dataGridView3.CurrentCell.ColumnIndex;
            int row = Slot3dataGridView3.CurrentCell.RowIndex;

            try
            {
                // The sender is the editing combo control that raised the event; every case reads
                // its SelectedIndex and Text.
                ComboBox cbSlot3 = sender as ComboBox;
                // Removing this handler stops further SelectedIndex changes on this combo from
                // re-entering this method, including changes raised while the grid leaves the
                // cell. The method runs again only after the handler is subscribed anew.
                cbSlot3.SelectedIndexChanged -= new System.EventHandler(this.cbSlot3_SelectedIndexChanged3);

                switch (column)
                {
                    // Column 3 holds the measurement choice. Besides storing the text, it can
                    // trigger a range and speed refresh for the row.
                    case 3:
                        #region Can Measure Column - 3
                        index = cbSlot3.SelectedIndex;
                        string SlotParameterMeasurement = cbSlot3.Text;

                        // An empty selection returns at once from inside the try. Neither the
                        // current-cell move nor the parser call at the end runs, and the cell
                        // keeps its earlier stored text.
                        if (String.IsNullOrEmpty(SlotParameterMeasurement)) return;

                        // Compares the cell's Style.NullValue, the text stored by the last
                        // selection, with the new text. The warning path runs only when they are
                        // not the same and monitoring is flagged on for slot entry 2.
                        if ((Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue != SlotParameterMeasurement)
                            && (Global.ScanMonitorEnableFlag[2] == true ))
                        {
                            // Selecting the first entry of Monitor3ChanneltoolStripComboBox is the
                            // step the warning text reports as closing the monitor. It happens
                            // before the dialog, and the dialog offers only OK, so the change
                            // cannot be declined.
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                            // Global.Languare picks the dialog text: 1 gives traditional Chinese,
                            // 2 gives simplified Chinese, and any other value gives English.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            // Invoke called from this UI-thread handler runs FormTopMost
                            // synchronously, first with true and then with false, once the modal
                            // dialog has closed.
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                        }
                        // The grid shows Style.NullValue when a cell's value is null, so the
                        // chosen text becomes the displayed text of this cell and is what the next
                        // selection is compared with.
                        Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue = SlotParameterMeasurement;
                        // The row refresh is skipped for card models 2 and 7. For any other model,
                        // ScanSlot3UpdateRangeSpeed3 runs for this row, and only after the new
                        // measurement text has been stored in the cell.
                        if (Global.ScanSlot3CardModel[2] != 2 && Global.ScanSlot3CardModel[2] != 7)
                        {
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed3),  row);
                        }
                        #endregion
                        break;
                    // Column 4 holds the range choice. It follows the same empty check, warning
                    // and store steps as column 3, with no refresh afterwards.
                    case 4:
                        #region Range Set Column - 4
                        index = cbSlot3.SelectedIndex;
                        string SlotParameterRange = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterRange)) return;

          
                        if ((Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue != SlotParameterRange)
                            && (Global.ScanMonitorEnableFlag[2] == true ))
                        {
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                         
                        }
                        Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue = SlotParameterRange;
                        #endregion
                        break;
                    // Column 5 holds the speed choice and is handled exactly like column 4.
                    case 5:
                        #region Speed Set Column - 5

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterSpeed = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterSpeed)) return;

                        if ((Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue != SlotParameterSpeed)
                            && (Global.ScanMonitorEnableFlag[2] == true ))
                        {
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false); 
                           
                        }
                        Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue = SlotParameterSpeed;

                        #endregion
                        break;

                    // Column 11 holds the count mode. Besides storing the text, the selected index
                    // decides which of cells 12 to 15 in this row accept edits.
                    case 11:
                        #region Count Column - 11

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterCount = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterCount)) return;

                        if ((Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue != SlotParameterCount)
                            && (Global.ScanMonitorEnableFlag[2] == true ))
                        {
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false); 
                            
                        }

                        Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue = SlotParameterCount;

                        // Example: SelectedIndex 2 locks cell 12 and opens 13, 14 and 15. Index 3
                        // locks only cell 13, and index 1 opens all four. Index 0, and any other
                        // index including -1 when nothing is selected, locks all four.
                        switch (index)
                        {
                            case 0:
                                Slot3dataGridView3.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot3dataGridView3.Rows[row].Cells[12].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[13].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot3dataGridView3.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[13].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot3dataGridView3.Rows[row].Cells[12].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView3.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot3dataGridView3.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[14].ReadOnly = true;
                                Slot3dataGridView3.Rows[row].Cells[15].ReadOnly = true;
                                break;
                        }
                        #endregion
                        break;

                    // Column 14 holds the high-level value. It is stored after the same warning
                    // check as the other columns, with no side effect on other cells.
                    case 14:
                        #region High Level Column - 14

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterHigh = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterHigh)) return;

                        if ((Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue != SlotParameterHigh)
                            && (Global.ScanMonitorEnableFlag[2] == true ))
                        {
                            Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                             
                            
                        }
                        Slot3dataGridView3.Rows[row].Cells[column].Style.NullValue = SlotParameterHigh;
                        #endregion
                        break;
                    // Any other column skips straight to the final steps without storing anything
                    // or showing a warning.
                    default:
                        break;
                }

                // The current cell moves to column 1 for card models 2 and 7, and to column 0
                // otherwise. This takes the current cell off the edited combo column, so the grid
                // ends editing there. Rows[row] uses the row captured at the start.
                if ((Global.ScanSlot3CardModel[2] == 2) || (Global.ScanSlot3CardModel[2] == 7)) Slot3dataGridView3.CurrentCell = Slot3dataGridView3.Rows[row].Cells[1];
                else Slot3dataGridView3.CurrentCell = Slot3dataGridView3.Rows[row].Cells[0];

                // The slot's channel parameter parser runs last, with true. By then the stored
                // text, any read-only changes and the current-cell move are all in place.
                this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser3), true);

            }
            catch (Exception ex)
            {
                // Any exception raised in the try, including from the Invoke calls, ends up here.
                // The caption comes from Global.Languare in the same way as the warning, and the
                // exception message is the dialog text.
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
                // FormTopMost is called with true and then false after the error dialog, in the
                // same order as after the warnings.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }

        /// <summary>
        /// Follows the same flow as cbSlot3_SelectedIndexChanged3, but for Slot3dataGridView4. It
        /// uses entry 3 of Global.ScanMonitorEnableFlag and Global.ScanSlot3CardModel,
        /// Monitor4ChanneltoolStripComboBox, ScanSlot3UpdateRangeSpeed4 and
        /// ScanSlot3ChannelParameterPaser4. The two handlers keep identical column rules and differ
        /// only in these grids, indexes and callees.
        /// </summary>
        private void cbSlot3_SelectedIndexChanged4(object sender, EventArgs e)
        {
            // As in the slot-3 grid handler, only the column 11 case reads this index.
            int index = 0;
            // Row and column of Slot3dataGridView4's current cell are captured first. Every case
            // and the final current-cell move rely on this row.
            int column = Slot3dataGridView4.CurrentCell.ColumnIndex;
            int row = Slot3dataGridView4.CurrentCell.RowIndex;

            try
            {
                ComboBox cbSlot3 = sender as ComboBox;
                // Detaching cbSlot3_SelectedIndexChanged4 removes only this method from the
                // combo's SelectedIndexChanged event; it does not fire here again until it is
                // reattached.
                cbSlot3.SelectedIndexChanged -= new System.EventHandler(this.cbSlot3_SelectedIndexChanged4);

                switch (column)
                {
                    // Column 3 holds the measurement choice for this grid and can trigger
                    // ScanSlot3UpdateRangeSpeed4.
                    case 3:
                        #region Can Measure Column - 3

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterMeasurement = cbSlot3.Text;

                        // Returning here on empty text leaves the stored text, the current cell
                        // and the parser untouched.
                        if (String.IsNullOrEmpty(SlotParameterMeasurement)) return;

                        // Entry 3 of Global.ScanMonitorEnableFlag is the monitor flag checked for
                        // this grid.
                        if ((Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue != SlotParameterMeasurement)
                            && (Global.ScanMonitorEnableFlag[3] == true ))
                        {
                            // Monitor4ChanneltoolStripComboBox is reset to its first entry, the
                            // counterpart of Monitor3 for the other grid.
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            
                            
                        }
                        Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue = SlotParameterMeasurement;
                        // ScanSlot3UpdateRangeSpeed4 is skipped for card models 2 and 7 in entry
                        // 3. These are the same models that later send the current cell to column
                        // 1.
                        if (Global.ScanSlot3CardModel[3] != 2 && Global.ScanSlot3CardModel[3] != 7)
                        {
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed4), row);
                        }
                        #endregion
                        break;
                    // Column 4 holds the range choice: stored after the warning check, with no
                    // other effect.
                    case 4:
                        #region Range Set Column - 4

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterRange = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterRange)) return;

                        if ((Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue != SlotParameterRange)
                            && (Global.ScanMonitorEnableFlag[3] == true ))
                        {
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            
                            
                        }
                        Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue = SlotParameterRange;
                        #endregion
                        break;
                    // Column 5 holds the speed choice and is handled the same way as column 4.
                    case 5:
                        #region Speed Set Column - 5

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterSpeed = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterSpeed)) return;

                        if ((Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue != SlotParameterSpeed)
                            && (Global.ScanMonitorEnableFlag[3] == true ))
                        {
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            
                            
                        }
                        Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue = SlotParameterSpeed;

                        #endregion
                        break;

                    // Column 11 holds the count mode for this grid. Cells 12 to 15 get the same
                    // read-only patterns as in the slot-3 grid handler.
                    case 11:
                        #region Count Column - 11

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterCount = cbSlot3.Text;

                        if (String.IsNullOrEmpty(SlotParameterCount)) return;

                        if ((Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue != SlotParameterCount)
                            && (Global.ScanMonitorEnableFlag[3] == true ))
                        {
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            
                            
                        }

                        Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue = SlotParameterCount;

                        // Pattern by SelectedIndex: 0 locks all four cells, 1 opens all four, 2
                        // locks only cell 12, 3 locks only cell 13, and anything else locks all
                        // four.
                        switch (index)
                        {
                            case 0:
                                Slot3dataGridView4.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[15].ReadOnly = true;
                                break;
                            case 1:
                                Slot3dataGridView4.Rows[row].Cells[12].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[13].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            case 2:
                                Slot3dataGridView4.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[13].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            case 3:
                                Slot3dataGridView4.Rows[row].Cells[12].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[14].ReadOnly = false;
                                Slot3dataGridView4.Rows[row].Cells[15].ReadOnly = false;
                                break;
                            default:
                                Slot3dataGridView4.Rows[row].Cells[12].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[13].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[14].ReadOnly = true;
                                Slot3dataGridView4.Rows[row].Cells[15].ReadOnly = true;
                                break;
                        }
                        #endregion
                        break;

                    // Column 14 holds the high-level value: stored after the warning check, with
                    // no other effect.
                    case 14:
                        #region High Level Column - 14

                        index = cbSlot3.SelectedIndex;
                        string SlotParameterHigh = cbSlot3.Text;
                        
                        if (String.IsNullOrEmpty(SlotParameterHigh)) return;

                        if ((Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue != SlotParameterHigh)
                            && (Global.ScanMonitorEnableFlag[3] == true ))
                        {
                            Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), true);
                            this.Invoke(new FormTopMostHandler(FormTopMost), false);
                            
                        }
                        Slot3dataGridView4.Rows[row].Cells[column].Style.NullValue = SlotParameterHigh;
                        #endregion
                        break;

                    // Other columns leave the row unchanged and go on to the final steps.
                    default:
                        break;
                }

                // Card models 2 and 7 in entry 3 put the current cell on column 1 instead of
                // column 0, which ends editing of the combo cell.
                if ((Global.ScanSlot3CardModel[3] == 2) || (Global.ScanSlot3CardModel[3] == 7)) Slot3dataGridView4.CurrentCell = Slot3dataGridView4.Rows[row].Cells[1];
                else Slot3dataGridView4.CurrentCell = Slot3dataGridView4.Rows[row].Cells[0];

                // Runs ScanSlot3ChannelParameterPaser4 with true through Invoke once the row has
                // been updated.
                this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser4), true);
            }
            catch (Exception ex)
            {
                // Reports any failure from the try in a dialog captioned by Global.Languare,
                // matching the slot-3 grid handler.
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
                // FormTopMost is called with true and then false after the error dialog closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
    }
}
