/*
 * Two event handlers react when a drop-down cell in one of the two slot‑3 channel grids changes.
 * Each reads the current cell of its grid and detaches itself from the combo box. For columns 3,
 * 4, 5, 11 and 14 it stores the chosen text in that cell's Style.NullValue. If the grid's monitor
 * flag is set, it switches the matching monitor channel selector to index 0 and warns the user in
 * the configured language. Column 11's choice also decides which of columns 12 to 15 in the row
 * may be edited. Each handler then moves the current cell to column 1 or column 0, depending on
 * the card model, and calls its grid's channel parameter parser.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using NationalInstruments.VisaNS;
using NationalInstruments.UI.WindowsForms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles a combo box edit in Slot3dataGridView1, the grid tied to monitor flag index 0,
        /// card model index 0, Monitor1ChanneltoolStripComboBox and the "1" variants of the
        /// range/speed updater and parameter parser. It works on whichever cell is current in that
        /// grid, so the result depends on the grid still pointing at the cell being edited when the
        /// event fires. Any exception inside the try, including a sender that is not a ComboBox,
        /// ends in a localized error dialog rather than escaping the handler.
        /// </summary>
        void cbSlot3_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // Holds the combo box's SelectedIndex. It is set in every handled column, but only
            // column 11 reads it. It stays 0 for columns the switch does not handle.
            Int32 CbIndex = 0;
            // Column and row are read from the grid before the try block and before anything below
            // moves the current cell. Each later write uses these saved indexes, so the same row
            // is updated even after CurrentCell is reassigned near the end.
            Int32 ColumnIdx = Slot3dataGridView1.CurrentCell.ColumnIndex;
            Int32 RowIdx = Slot3dataGridView1.CurrentCell.RowIndex;
            try
            {
                // A sender that is not a ComboBox gives null here. The next line then throws, and
                // the catch block reports it.
                ComboBox rb = (sender as ComboBox);
                // Detaching first means index changes on this combo box do not run this handler
                // again until it is attached again. This includes changes that happen while the
                // cell is left further down.
                rb.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged1);
                // Only columns 3, 4, 5, 11 and 14 carry combo box parameters. For any other column
                // nothing is stored, but the cell move and the parser call after the switch still
                // run.
                switch (ColumnIdx)
                {
                    // Column 3: stores the selection and, for most card models, refreshes the
                    // row's range and speed cells to match it.
                    case 3:
                        CbIndex = rb.SelectedIndex;
                        String Cbx = rb.Text;
                        // An empty selection returns at once. It skips the NullValue write, the
                        // cell move and the parser call, and leaves the handler detached from this
                        // combo box.
                        if (String.IsNullOrEmpty(Cbx)) return;
                        // The warning path is taken only when the grid's monitor flag is on and
                        // the new text is not the cell's stored NullValue. With monitoring off,
                        // the value is stored silently.
                        if (Slot3dataGridView1.Rows[RowIdx].Cells[3].Style.NullValue != Cbx &&
                            Global.ScanMonitorEnableFlag[0])
                        {
                            // Selecting index 0 on the first monitor channel selector goes with
                            // the message telling the user that monitoring has been closed because
                            // a parameter changed.
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            // Language choice: 1 shows the Traditional Chinese text, 2 the
                            // Simplified Chinese text, and 0 or any other value the English text.
                            // The error dialogs in the catch block use the same mapping.
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            // Runs FormTopMost with true and then false after the modal dialog
                            // closes. Both Invoke calls are synchronous, so the second runs only
                            // after the first returns.
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        // The choice is kept as the cell's Style.NullValue, which is what the grid
                        // displays when the cell holds no value, instead of being written to the
                        // cell's Value.
                        Slot3dataGridView1.Rows[RowIdx].Cells[3].Style.NullValue = Cbx;
                        // Card models 2 and 7 are excluded from the range/speed refresh. The same
                        // two models choose column 1 instead of column 0 as the cell to return to
                        // after the switch.
                        if (Global.ScanSlot3CardModel[0] != 2 && Global.ScanSlot3CardModel[0] != 7)
                        {
                            // Passes only the row index. The "1" variant of the updater is the one
                            // paired with this first grid.
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed1), new object[] { RowIdx, });
                        }
                        break;

                    // Column 4 follows the same store-and-warn steps as column 3, without the
                    // range/speed refresh.
                    case 4:
                        CbIndex = rb.SelectedIndex;
                        String Cby = rb.Text;
                        if (String.IsNullOrEmpty(Cby)) return;
                        if (Slot3dataGridView1.Rows[RowIdx].Cells[4].Style.NullValue != Cby &&
                            Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView1.Rows[RowIdx].Cells[4].Style.NullValue = Cby;
                        break;

                    // Column 5 also follows the same store-and-warn steps, with no follow-up
                    // action.
                    case 5:
                        CbIndex = rb.SelectedIndex;
                        String Cbz = rb.Text;
                        if (String.IsNullOrEmpty(Cbz)) return;
                        if (Slot3dataGridView1.Rows[RowIdx].Cells[5].Style.NullValue != Cbz &&
                            Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView1.Rows[RowIdx].Cells[5].Style.NullValue = Cbz;
                        break;

                    // Column 11 stores its text like the other columns. Its selected index then
                    // also decides which of the four cells in columns 12 to 15 of the same row the
                    // user may edit.
                    case 11:
                        CbIndex = rb.SelectedIndex;
                        String Cbl = rb.Text;
                        if (String.IsNullOrEmpty(Cbl)) return;
                        if (Slot3dataGridView1.Rows[RowIdx].Cells[11].Style.NullValue != Cbl &&
                            Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView1.Rows[RowIdx].Cells[11].Style.NullValue = Cbl;

                        // Maps the index to read-only flags for columns 12, 13, 14 and 15. For
                        // example, index 2 locks column 12 and unlocks 13, 14 and 15, while index
                        // 3 locks only column 13. Because the flags are set on each change,
                        // switching from 1 to 0 locks cells the user could edit a moment earlier.
                        switch (CbIndex)
                        {
                            // Index 0 locks all four dependent cells.
                            case 0:
                                {
                                    Slot3dataGridView1.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[15].ReadOnly = true;
                                }
                                break;
                            // Index 1 unlocks all four dependent cells.
                            case 1:
                                {
                                    Slot3dataGridView1.Rows[RowIdx].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            // Index 2 keeps only column 12 locked.
                            case 2:
                                {
                                    Slot3dataGridView1.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[13].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            // Index 3 keeps only column 13 locked.
                            case 3:
                                {
                                    Slot3dataGridView1.Rows[RowIdx].Cells[12].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            // Any other index locks all four cells. This includes -1, which a
                            // combo box reports when nothing is selected.
                            default:
                                    Slot3dataGridView1.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[14].ReadOnly = true;
                                    Slot3dataGridView1.Rows[RowIdx].Cells[15].ReadOnly = true;  
                                break;
                            
                        }
                
                        break;

                    // Column 14 is also one of the cells whose ReadOnly flag column 11 controls.
                    // When it is editable, its choice is stored the same way as in columns 3, 4
                    // and 5.
                    case 14:
                        CbIndex = rb.SelectedIndex;
                        String Cbv = rb.Text;
                        if (String.IsNullOrEmpty(Cbv)) return;
                        if (Slot3dataGridView1.Rows[RowIdx].Cells[14].Style.NullValue != Cbv &&
                            Global.ScanMonitorEnableFlag[0])
                        {
                            Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView1.Rows[RowIdx].Cells[14].Style.NullValue = Cbv;
                        break;
                }
                // Moving the current cell away from the edited combo box column ends the edit in
                // that column. Models 2 and 7 return to column 1; every other model returns to
                // column 0.
                if (Global.ScanSlot3CardModel[0] == 2 || Global.ScanSlot3CardModel[0] == 7)
                {
                    // RowIdx is the row saved at entry, so the focus stays on the row that was
                    // just edited.
                    Slot3dataGridView1.CurrentCell = Slot3dataGridView1.Rows[RowIdx].Cells[1];
                }
                else
                {
                    Slot3dataGridView1.CurrentCell = Slot3dataGridView1.Rows[RowIdx].Cells[0];
                }
                // Runs the grid-1 channel parameter parser with true after the NullValue write and
                // the ReadOnly changes above.
                this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser1), new object[] { true });
            }
            catch (Exception err)
            {
                // Shows the exception's message under a localized title ("ERROR" for language 0 or
                // unknown values). The handler stays detached, because the detach ran before the
                // failure.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Calls the same FormTopMost true/false pair as the warning path after the error
                // dialog closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Handles the second slot‑3 grid with the same steps as the first handler, but uses
        /// Slot3dataGridView2, monitor flag and card model index 1,
        /// Monitor2ChanneltoolStripComboBox and the "2" variants of the updater and parser. A
        /// change made to one handler generally has to be repeated in the other to keep the two
        /// grids alike.
        /// </summary>
        void cbSlot3_SelectedIndexChanged2(object sender, EventArgs e)
        {
            Int32 CbIndex = 0;
            // As in the first handler, row and column are saved before the try block and before
            // CurrentCell is reassigned. Later writes therefore target the row being edited.
            Int32 ColumnIdx = Slot3dataGridView2.CurrentCell.ColumnIndex;
            Int32 RowIdx = Slot3dataGridView2.CurrentCell.RowIndex;
            try
            {
                ComboBox rb = (sender as ComboBox);
                // Detaches this second handler only. The first handler's subscriptions on other
                // combo boxes are untouched.
                rb.SelectedIndexChanged -= new EventHandler(cbSlot3_SelectedIndexChanged2);
                // The same column set is handled: 3, 4, 5, 11 and 14. Other columns fall straight
                // through to the cell move and the parser call.
                switch (ColumnIdx)
                {
                    case 3:
                        CbIndex = rb.SelectedIndex;
                        String Cbx = rb.Text;
                        if (String.IsNullOrEmpty(Cbx)) return;
                        if (Slot3dataGridView2.Rows[RowIdx].Cells[3].Style.NullValue != Cbx &&
                            Global.ScanMonitorEnableFlag[1])
                        {
                            // Resets the second monitor channel selector, leaving the first
                            // monitor's selector as it is.
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView2.Rows[RowIdx].Cells[3].Style.NullValue = Cbx;
                        // Uses card model entry 1 for the second grid. Models 2 and 7 again skip
                        // the range/speed refresh.
                        if (Global.ScanSlot3CardModel[1] != 2 && Global.ScanSlot3CardModel[1] != 7)
                        {
                            // The "2" updater is called with the saved row, as in the first
                            // handler.
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed2), new object[] { RowIdx, });
                        }
                        break;

                    case 4:
                        CbIndex = rb.SelectedIndex;
                        String Cby = rb.Text;
                        if (String.IsNullOrEmpty(Cby)) return;
                        if (Slot3dataGridView2.Rows[RowIdx].Cells[4].Style.NullValue != Cby &&
                            Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView2.Rows[RowIdx].Cells[4].Style.NullValue = Cby;
                        break;

                    case 5:
                        CbIndex = rb.SelectedIndex;
                        String Cbz = rb.Text;
                        if (String.IsNullOrEmpty(Cbz)) return;
                        if (Slot3dataGridView2.Rows[RowIdx].Cells[5].Style.NullValue != Cbz &&
                            Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView2.Rows[RowIdx].Cells[5].Style.NullValue = Cbz;
                        break;

                    case 11:
                        // The index read here decides the ReadOnly flags below, using the same
                        // mapping as the first grid.
                        CbIndex = rb.SelectedIndex;
                        String Cbl = rb.Text;
                        if (String.IsNullOrEmpty(Cbl)) return;
                        if (Slot3dataGridView2.Rows[RowIdx].Cells[11].Style.NullValue != Cbl &&
                            Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView2.Rows[RowIdx].Cells[11].Style.NullValue = Cbl;

                        // Same mapping as the first grid: 0 and unknown values lock columns 12–15,
                        // 1 unlocks all, 2 locks only 12, and 3 locks only 13.
                        switch (CbIndex)
                        {
                            case 0:
                                {
                                    Slot3dataGridView2.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[15].ReadOnly = true;
                                }
                                break;
                            case 1:
                                {
                                    Slot3dataGridView2.Rows[RowIdx].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            case 2:
                                {
                                    Slot3dataGridView2.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[13].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            case 3:
                                {
                                    Slot3dataGridView2.Rows[RowIdx].Cells[12].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[14].ReadOnly = false;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[15].ReadOnly = false;  
                                }
                                break;
                            default:
                                    Slot3dataGridView2.Rows[RowIdx].Cells[12].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[13].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[14].ReadOnly = true;
                                    Slot3dataGridView2.Rows[RowIdx].Cells[15].ReadOnly = true;  
                                break;
                            
                        }
                
                        break;

                    // Column 14 of the second grid stores its choice the same way, once column 11
                    // has left it editable.
                    case 14:
                        CbIndex = rb.SelectedIndex;
                        String Cbv = rb.Text;
                        if (String.IsNullOrEmpty(Cbv)) return;
                        if (Slot3dataGridView2.Rows[RowIdx].Cells[14].Style.NullValue != Cbv &&
                            Global.ScanMonitorEnableFlag[1])
                        {
                            Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                            switch (Global.Languare)
                            {
                                case 1:
                                    MessageBox.Show("參數被更改，監視功能關閉", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 2:
                                    MessageBox.Show("参数被更改，监视功能关闭", "警告",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                case 0:
                                default:
                                    MessageBox.Show("Parameter changed, Monitor is close", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                            }
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                            this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                        }
                        Slot3dataGridView2.Rows[RowIdx].Cells[14].Style.NullValue = Cbv;
                        break;
                }
                // The return cell for the second grid depends on card model entry 1, using the
                // same column 1 versus column 0 rule.
                if (Global.ScanSlot3CardModel[1] == 2 || Global.ScanSlot3CardModel[1] == 7)
                {
                    Slot3dataGridView2.CurrentCell = Slot3dataGridView2.Rows[RowIdx].Cells[1];
                }
                else
                {
                    Slot3dataGridView2.CurrentCell = Slot3dataGridView2.Rows[RowIdx].Cells[0];
                }
                // Runs the "2" parameter parser with true once the second grid's cell has been
                // updated and focus has moved.
                this.Invoke(new ScanSlot3ChannelParameterPaserHandler(ScanSlot3ChannelParameterPaser2), new object[] { true });
            }
            catch (Exception err)
            {
                // Reports errors from the second grid with the same language mapping and titles as
                // the first handler.
                switch (Global.Languare)
                {
                    case 1:
                        MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 0:
                    default:
                        MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Calls the same FormTopMost true/false pair after the second handler's error
                // dialog closes.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
