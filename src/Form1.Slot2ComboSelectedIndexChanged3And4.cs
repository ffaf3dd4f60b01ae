/*
 * Two near-identical handlers react when a drop-down in one of two channel-parameter grids
 * (Slot2dataGridView3 and Slot2dataGridView4) gets a new selection. Each handler reads which cell
 * is being edited, saves the chosen text into that cell's style NullValue, and for column 11 also
 * sets which of columns 12 to 15 may be edited. If monitoring for that grid is on and the value
 * changes, it resets the matching monitor drop-down to index 0 and warns the user in the selected
 * language. Each then moves the grid's current cell to column 0 or 1, depending on the card model,
 * and calls the grid's parameter parser. Grid 3 uses index 2 of the Global arrays and grid 4 uses
 * index 3, so a change to one handler usually needs the same change in the other.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Web;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using System.Data.OleDb;
using System.Timers;

using System.Runtime.Serialization.Formatters.Binary;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Handles a selection change for a combo box editing a cell of Slot2dataGridView3; the
        /// Global arrays are read at index 2 for this grid. Only columns 3, 4, 5, 11 and 14 store a
        /// value. A selection in any other column skips the store but still moves the current cell
        /// and calls the parser.
        /// </summary>
        private void cbSlot2_SelectedIndexChanged3(object sender, EventArgs e)
        {
            int i = 0;
            // The edited column and row are read before the try block, so a failure here is not
            // handled by the catch below and goes to the caller. Every later step uses these two
            // values to address the cell in Rows[row_num].
            int complx = Slot2dataGridView3.CurrentCell.ColumnIndex;
            int row_num = Slot2dataGridView3.CurrentCell.RowIndex;
            try
            {
                // sender is cast with "as", so if it is not a ComboBox, dat is null. The next line
                // then throws, and the catch block reports the message.
                ComboBox dat = sender as ComboBox;
                // The handler removes itself from this combo box's SelectedIndexChanged, so later
                // selection changes on the same control do not reach it again unless it is
                // subscribed again.
                dat.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged3);
                String str = "";
                // Column 3 is the only branch that can also refresh range and speed for the row,
                // through ScanSlot2UpdateRangeSpeed3.
                if (complx == 3)
                {
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    // An empty selection returns at once. The cell keeps its old NullValue, the
                    // current cell stays on the combo column and the parser is not called,
                    // although the handler has already been detached above.
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }
                   

                 

                    // The warning path runs only when monitoring for this grid is on
                    // (ScanMonitorEnableFlag[2]) and the chosen text is not the object already
                    // stored in the cell's NullValue. With monitoring off, the value is stored
                    // without any prompt.
                    if ((Slot2dataGridView3.Rows[row_num].Cells[3].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        // Setting the monitor drop-down for this grid back to index 0 is the step
                        // that goes with the warning message about monitoring being turned off.
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        // Global.Languare picks the message text: 1 gives Traditional Chinese, 2
                        // gives Simplified Chinese, and any other value gives English. The same
                        // pattern is used for every message in this file.
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        // FormTopMost is called with true and then with false, in this order,
                        // after each message box. Because this handler runs on the form's own
                        // thread, these Invoke calls run at once and in sequence.
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // The choice is kept as the cell style's NullValue, which is the text the grid
                    // shows while the cell's own value is null. It is also the value the check
                    // above compares against on the next change.
                    Slot2dataGridView3.Rows[row_num].Cells[3].Style.NullValue = str;
                    // Card models 2 and 7 skip the range and speed refresh. For any other model,
                    // ScanSlot2UpdateRangeSpeed3 gets the row index so it can work on that row
                    // after its column 3 changed.
                    if ((Global.ScanSlot2CardModel[2] != 2) && (Global.ScanSlot2CardModel[2] != 7))
                    {
                        Invoke(new ScanSlot2UpdateRangeSpeedHandler(ScanSlot2UpdateRangeSpeed3), new object[] { row_num });
                    }
                }
                else if (complx == 4)
                {
                    // Column 4 follows the column 3 steps of checking, warning and storing, but
                    // has no extra follow-up.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                    

                    if ((Slot2dataGridView3.Rows[row_num].Cells[4].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // Stores the column 4 choice as the displayed null value for this row.
                    Slot2dataGridView3.Rows[row_num].Cells[4].Style.NullValue = str;
                }
                else if (complx == 5)
                {
                    // Column 5 is handled the same way as column 4: an empty check, an optional
                    // monitor warning, then the stored text.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                    

                    if ((Slot2dataGridView3.Rows[row_num].Cells[5].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // Stores the column 5 choice as the displayed null value for this row.
                    Slot2dataGridView3.Rows[row_num].Cells[5].Style.NullValue = str;
                }
                else if (complx == 11)
                {

                    // Column 11 also uses the selected index, not just the text, to decide which
                    // of columns 12 to 15 in the same row stay editable.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                  

                    if ((Slot2dataGridView3.Rows[row_num].Cells[11].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // The text is stored before the switch below, so the shown value and the
                    // read-only flags for columns 12 to 15 are changed together on every non-empty
                    // selection.
                    Slot2dataGridView3.Rows[row_num].Cells[11].Style.NullValue = str;
                    // The index maps to read-only flags for columns 12, 13, 14 and 15. With 0, all
                    // four are locked. With 1, all four are open. With 2, only column 12 is
                    // locked. With 3, only column 13 is locked. For example, choosing the third
                    // item (index 2) leaves columns 13, 14 and 15 editable.
                    switch (i)
                    {
                        case 0:
                            Slot2dataGridView3.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[14].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[15].ReadOnly = true;
                            break;
                        case 1:
                            Slot2dataGridView3.Rows[row_num].Cells[12].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[13].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        case 2:
                            Slot2dataGridView3.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[13].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        case 3:
                            Slot2dataGridView3.Rows[row_num].Cells[12].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView3.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        // Any other index, including -1 when nothing is selected, locks all four
                        // columns, the same as index 0.
                        default:
                            Slot2dataGridView3.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[14].ReadOnly = true;
                            Slot2dataGridView3.Rows[row_num].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                else if (complx == 14)
                {
                    // Column 14 is one of the cells whose read-only flag column 11 controls, so in
                    // most cases it can only be edited here when index 1, 2 or 3 was chosen in
                    // column 11.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                    

                    if ((Slot2dataGridView3.Rows[row_num].Cells[14].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // Stores the column 14 choice as the displayed null value for this row.
                    Slot2dataGridView3.Rows[row_num].Cells[14].Style.NullValue = str;
                }
                // Whichever branch ran, the current cell moves off the combo column, which ends
                // its edit. Card models 2 and 7 land on column 1, and all other models land on
                // column 0.
                if ((Global.ScanSlot2CardModel[2] == 2) || (Global.ScanSlot2CardModel[2] == 7))
                {
                    Slot2dataGridView3.CurrentCell = Slot2dataGridView3.Rows[row_num].Cells[1];
                }
                else
                {
                    Slot2dataGridView3.CurrentCell = Slot2dataGridView3.Rows[row_num].Cells[0];
                }
                // The parser is called last, with true, after the cell text, read-only flags and
                // current cell have all been updated, so it sees the finished row.
                Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser3), new object[] { true });
            }
            catch (System.Exception ex)
            {
                // Any exception inside the try block is shown as a message box with a caption in
                // the selected language, and the handler then ends without calling the parser.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // The same true-then-false call to FormTopMost follows the error box, as it does
                // for the warning box.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// The counterpart of cbSlot2_SelectedIndexChanged3 for Slot2dataGridView4. It reads
        /// Global.ScanMonitorEnableFlag[3] and Global.ScanSlot2CardModel[3], and resets
        /// Monitor4ChanneltoolStripComboBox. It calls ScanSlot2UpdateRangeSpeed4 and
        /// ScanSlot2ChannelParameterPaser4.
        /// </summary>
        private void cbSlot2_SelectedIndexChanged4(object sender, EventArgs e)
        {
            int i = 0;
            // As in the grid 3 handler, the column and row come from this grid's CurrentCell
            // before the try block. Any exception here is therefore not caught by this handler.
            int complx = Slot2dataGridView4.CurrentCell.ColumnIndex;
            int row_num = Slot2dataGridView4.CurrentCell.RowIndex;
            try
            {
                ComboBox dat = sender as ComboBox;
                // Detaches this same handler from the sending combo box before any other work is
                // done. An early return further down leaves it detached.
                dat.SelectedIndexChanged -= new EventHandler(cbSlot2_SelectedIndexChanged4);
                String str = "";
                if (complx == 3)
                {
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        // An empty selection leaves the cell, the current cell and the parser
                        // untouched.
                        return;
                    }
                    
                   
                    // A warning is shown only when grid 4 monitoring is on and the chosen text is
                    // not the object already stored as this cell's NullValue.
                    if ((Slot2dataGridView4.Rows[row_num].Cells[3].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        // Resets grid 4's monitor drop-down to its first entry, matching the
                        // warning shown next.
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot2dataGridView4.Rows[row_num].Cells[3].Style.NullValue = str;
                    // Column 3 triggers the row's range and speed refresh for grid 4, unless the
                    // card model is 2 or 7.
                    if ((Global.ScanSlot2CardModel[3] != 2) && (Global.ScanSlot2CardModel[3] != 7))
                    {
                        Invoke(new ScanSlot2UpdateRangeSpeedHandler(ScanSlot2UpdateRangeSpeed4), new object[] { row_num });
                    }
                }
                else if (complx == 4)
                {
                    // Column 4 for grid 4 checks, warns and stores its value like column 3, but
                    // has no further call.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                   
                    if ((Slot2dataGridView4.Rows[row_num].Cells[4].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot2dataGridView4.Rows[row_num].Cells[4].Style.NullValue = str;
                }
                else if (complx == 5)
                {
                    // Column 5 for grid 4 follows the same three steps as column 4.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                   

                    if ((Slot2dataGridView4.Rows[row_num].Cells[5].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot2dataGridView4.Rows[row_num].Cells[5].Style.NullValue = str;
                }
                else if (complx == 11)
                {
                    // Column 11 for grid 4 also applies the read-only pattern for columns 12 to 15
                    // based on the selected index.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                    

                    if ((Slot2dataGridView4.Rows[row_num].Cells[11].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot2dataGridView4.Rows[row_num].Cells[11].Style.NullValue = str;
                    // The same index-to-lock mapping is used as for grid 3. For example, index 3
                    // locks column 13 and leaves columns 12, 14 and 15 editable.
                    switch (i)
                    {
                        case 0:
                            Slot2dataGridView4.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[14].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[15].ReadOnly = true;
                            break;
                        case 1:
                            Slot2dataGridView4.Rows[row_num].Cells[12].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[13].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        case 2:
                            Slot2dataGridView4.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[13].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        case 3:
                            Slot2dataGridView4.Rows[row_num].Cells[12].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[14].ReadOnly = false;
                            Slot2dataGridView4.Rows[row_num].Cells[15].ReadOnly = false;
                            break;
                        // Indexes above 3, or -1, lock all four dependent columns.
                        default:
                            Slot2dataGridView4.Rows[row_num].Cells[12].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[13].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[14].ReadOnly = true;
                            Slot2dataGridView4.Rows[row_num].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                else if (complx == 14)
                {
                    // Column 14 for grid 4 stores its value like columns 4 and 5. Whether the user
                    // can reach it depends on the lock set from column 11.
                    i = dat.SelectedIndex;
                    str = dat.Text;
                    if (string.IsNullOrEmpty(str) == true)
                    {
                        return;
                    }

                    

                    if ((Slot2dataGridView4.Rows[row_num].Cells[14].Style.NullValue != (object)str) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 1:
                                {
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            case 2:
                                {
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                            default:
                                {
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                        }
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot2dataGridView4.Rows[row_num].Cells[14].Style.NullValue = str;
                }
                // The card model at index 3 decides where the current cell lands: column 1 for
                // models 2 and 7, and column 0 otherwise. Moving it also ends the combo cell's
                // edit.
                if ((Global.ScanSlot2CardModel[3] == 2) || (Global.ScanSlot2CardModel[3] == 7))
                {
                    Slot2dataGridView4.CurrentCell = Slot2dataGridView4.Rows[row_num].Cells[1];
                }
                else
                {
                    Slot2dataGridView4.CurrentCell = Slot2dataGridView4.Rows[row_num].Cells[0];
                }
                // Calls grid 4's parser with true only after a successful pass through the
                // branches above.
                Invoke(new ScanSlot2ChannelParameterPaserHandler(ScanSlot2ChannelParameterPaser4), new object[] { true });
            }
            catch (System.Exception ex)
            {
                // The error caption follows Global.Languare, while the message body is the
                // exception's own text, so its language is not controlled here.
                switch (Global.Languare)
                {
                    case 1:
                        {
                            MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    case 2:
                        {
                            MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    default:
                        {
                            MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                }
                // The error box is followed by FormTopMost with true and then false, in the same
                // order used after each warning.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
