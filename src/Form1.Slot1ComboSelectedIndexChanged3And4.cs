/*
 * Records a choice made in the combo box editor of two channel grids, Slot1dataGridView3 and
 * Slot1dataGridView4. There is one handler per grid, and they differ only in the grid, the index
 * used in Global.ScanMonitorEnableFlag and Global.ScanSlot1CardModel (2 or 3), and the monitor
 * selector, range and parser methods they call. Each handler reads the grid's current cell,
 * detaches itself from the combo box and stores the chosen text in that cell's Style.NullValue. If
 * the text changed while monitoring is on, it resets the monitor selector and warns in the
 * language set by Global.Languare; a column 11 choice also decides which of cells 12 to 15 can be
 * edited. It then moves the current cell to column 0 or 1 and runs the channel parameter parser,
 * and any exception is shown in a localized error box instead.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Data.OleDb;
using NationalInstruments.VisaNS;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region 事件

        #region 掃描設定
        //--------------------------------------------------------掃描卡片1----------------------------------------

        #region Switch Card1 ComboBox 選擇功能


        #region 【Slot1、通道3】Channel ComboBox 選擇功能
        private void cbSlot1_SelectedIndexChanged3(object sender, EventArgs e)
        {
            // Mode receives the combo box's SelectedIndex, but only the column 11 branch reads it,
            // to decide which of cells 12 to 15 stay editable.
            Int32 Mode = 0;//模式

            // The code treats the grid's current cell as the cell being edited by the sender combo
            // box. These reads sit before the try, so the grid must have a current cell; if it has
            // none, the exception leaves this handler instead of reaching the error box below.
            Int32 CellColumnIndex = Slot1dataGridView3.CurrentCell.ColumnIndex;
            Int32 CellRowIndex = Slot1dataGridView3.CurrentCell.RowIndex;

            try
            {
                // If the sender is not a ComboBox, cmb is null and the next line throws, which the
                // catch turns into an error message box.
                ComboBox cmb = sender as ComboBox;
                // Detaching first means later index changes on this same combo box, including any
                // raised while the current cell is moved further down, do not re-enter this
                // handler until it is subscribed again. The handler stays detached even when an
                // early return below skips the rest.
                cmb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged3);

                #region 量測
                //row index =0===========================================================================================量測
                if (CellColumnIndex == 3)
                {
                    // Column 3 branch: cell 3 of the row keeps the chosen text in its
                    // Style.NullValue, and the check below treats that stored text as the previous
                    // choice.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    // An empty selection text returns at once: NullValue keeps its old value, the
                    // current cell is not moved and the parser does not run.
                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    // The warning fires only when the text differs from the stored one and
                    // monitoring is enabled at index 2. The first choice on a cell whose NullValue
                    // is still null also counts as a change, since object.Equals(null, text) is
                    // false for any non-empty text.
                    if (!object.Equals(Slot1dataGridView3.Rows[CellRowIndex].Cells[3].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        // Puts the channel's monitor selector back to index 0 before the warning
                        // appears; if that changes the index, the tool strip combo box's own
                        // handlers run here, synchronously.
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            // Global.Languare picks the message text: 1 gives Traditional Chinese,
                            // 2 Simplified Chinese, and any other value English.
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        // FormTopMost is called with true and then with false, in that order,
                        // after the modal box closes. The event arrives on the form's UI thread,
                        // so each Invoke runs its call synchronously before the next line.
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // The text is stored whether or not a warning was shown, so the next choice on
                    // this cell is compared against this one.
                    Slot1dataGridView3.Rows[CellRowIndex].Cells[3].Style.NullValue = ModeText;


                    // For card models other than 2 and 7 at index 2, a column 3 choice also
                    // refreshes the row's range and speed through ScanSlot1UpdateRangeSpeed3,
                    // which is given the row index. It runs after NullValue is updated; models 2
                    // and 7 skip the refresh.
                    if (Global.ScanSlot1CardModel[2] != 2 &&
                        Global.ScanSlot1CardModel[2] != 7)
                    {
                        this.Invoke(new ScanSlot1UpdateRangeSpeedHandler(ScanSlot1UpdateRangeSpeed3), new object[] { CellRowIndex });
                    }
                }
                //row index =1===========================================================================================量測
                else if (CellColumnIndex == 4)
                {
                    // Column 4 follows the same record-and-warn steps as column 3 but does not
                    // touch range or speed.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView3.Rows[CellRowIndex].Cells[4].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // Each cell's NullValue tracks only its own last choice, so a change in column
                    // 4 is never judged against column 3's text.
                    Slot1dataGridView3.Rows[CellRowIndex].Cells[4].Style.NullValue = ModeText;
                }
                //row index =2===========================================================================================量測
                else if (CellColumnIndex == 5)
                {
                    // Column 5 uses the same steps again, keyed on cell 5 of the current row.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView3.Rows[CellRowIndex].Cells[5].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView3.Rows[CellRowIndex].Cells[5].Style.NullValue = ModeText;
                }
                //row index =8===========================================================================================量測
                else if (CellColumnIndex == 11)
                {
                    // Column 11 records the text like the other columns, then uses the selected
                    // index, not the text, to set which of cells 12 to 15 in this row can be
                    // edited.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView3.Rows[CellRowIndex].Cells[11].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // The text is stored before the locks are set, so the recorded choice remains
                    // even if a ReadOnly assignment below throws.
                    Slot1dataGridView3.Rows[CellRowIndex].Cells[11].Style.NullValue = ModeText;

                    // Every case writes all four cells, so switching modes never leaves a lock
                    // from the previous mode behind. For example, index 2 locks cell 12 and frees
                    // 13, 14 and 15, and a later pick of index 3 frees 12 and locks only 13.
                    switch (Mode)
                    {
                        #region TC、V、R、THER，for Vexm5010
                        // Index 0 locks all four cells.
                        case 0://TC
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[12].ReadOnly = true;//Slot 、通道、量程和分辨率灰色
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[15].ReadOnly = true;
                            break;
                        // Index 1 is the only choice that leaves all four cells editable.
                        case 1://V
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        // Index 2 locks only cell 12.
                        case 2://R
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        // Index 3 locks only cell 13.
                        case 3://Thremister
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        #endregion

                        // Any other index, including -1, locks all four cells, the same as index
                        // 0.
                        default:
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView3.Rows[CellRowIndex].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                //row index =11===========================================================================================單位
                else if (CellColumnIndex == 14)
                {
                    // Column 14 is one of the cells a column 11 choice can make read-only. When it
                    // is editable, a choice here is recorded and checked like columns 3 to 5, with
                    // no further effect.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView3.Rows[CellRowIndex].Cells[14].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[2] == true)
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView3.Rows[CellRowIndex].Cells[14].Style.NullValue = ModeText;
                }
                
                #endregion
                #endregion

                // This runs after every branch, and also when the column matched none of them. It
                // moves the current cell off the edited cell: to column 1 for card models 2 and 7,
                // otherwise to column 0. Changing CurrentCell ends the edit in progress before the
                // parser call that follows, which runs only when nothing above threw or returned
                // early.
                if (Global.ScanSlot1CardModel[2] == 2 ||
                    Global.ScanSlot1CardModel[2] == 7)
                {
                    Slot1dataGridView3.CurrentCell = Slot1dataGridView3.Rows[CellRowIndex].Cells[1];
                }
                else
                {
                    Slot1dataGridView3.CurrentCell = Slot1dataGridView3.Rows[CellRowIndex].Cells[0];
                }




                //【參數解析】
                this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), new object[] { true });

            }
            catch (Exception ex)
            {
                //【語系】
                switch (Global.Languare)
                {
                    // Any exception from the branches, the cell move or the parser is shown with
                    // its own message and a title in the selected language. The handler then
                    // returns normally, with the combo box still detached.
                    case 1://繁體
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2://简体
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default://英文
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                // The same FormTopMost true-then-false pair follows the error box as follows the
                // warning.
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion

        #region 【Slot1、通道4】Channel ComboBox 選擇功能
        /// <summary>
        /// Repeats the grid 3 handler on Slot1dataGridView4, using index 3 for the monitor flag and
        /// card model, Monitor4ChanneltoolStripComboBox, ScanSlot1UpdateRangeSpeed4 and
        /// ScanSlot1ChannelParameterPaser4. The two methods share no code, so a change to one
        /// leaves the other as it was.
        /// </summary>
        private void cbSlot1_SelectedIndexChanged4(object sender, EventArgs e)
        {
            Int32 Mode = 0;//模式

            // As on grid 3, the current cell is read outside the try, so the grid must have one
            // when the event fires.
            Int32 CellColumnIndex = Slot1dataGridView4.CurrentCell.ColumnIndex;
            Int32 CellRowIndex = Slot1dataGridView4.CurrentCell.RowIndex;

            try
            {
                ComboBox cmb = sender as ComboBox;
                // Removing uses a new delegate instance. Event removal matches by target and
                // method, so this takes off the subscription for this method and leaves the grid 3
                // handler's subscriptions alone.
                cmb.SelectedIndexChanged -= new EventHandler(cbSlot1_SelectedIndexChanged4);

                #region 量測
                //row index =0===========================================================================================量測
                if (CellColumnIndex == 3)
                {
                    // Column 3 on grid 4 warns only if monitoring flag index 3 is set, and
                    // refreshes range and speed unless card model index 3 is 2 or 7.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    // For example, if the stored text is an earlier choice and a different one is
                    // picked while Global.ScanMonitorEnableFlag[3] is true, the monitor 4 selector
                    // resets to index 0 and the warning appears. Picking the same text again shows
                    // nothing.
                    if (!object.Equals(Slot1dataGridView4.Rows[CellRowIndex].Cells[3].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    // Stored before the range and speed refresh below, as on grid 3.
                    Slot1dataGridView4.Rows[CellRowIndex].Cells[3].Style.NullValue = ModeText;


                    if (Global.ScanSlot1CardModel[3] != 2 &&
                        Global.ScanSlot1CardModel[3] != 7)
                    {
                        this.Invoke(new ScanSlot1UpdateRangeSpeedHandler(ScanSlot1UpdateRangeSpeed4), new object[] { CellRowIndex });
                    }
                }
                //row index =1===========================================================================================量測
                else if (CellColumnIndex == 4)
                {
                    // Columns 4 and 5 on grid 4 only store the text and may warn.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView4.Rows[CellRowIndex].Cells[4].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView4.Rows[CellRowIndex].Cells[4].Style.NullValue = ModeText;
                }
                //row index =2===========================================================================================量測
                else if (CellColumnIndex == 5)
                {
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView4.Rows[CellRowIndex].Cells[5].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView4.Rows[CellRowIndex].Cells[5].Style.NullValue = ModeText;
                }
                //row index =8===========================================================================================量測
                else if (CellColumnIndex == 11)
                {
                    // Column 11 on grid 4 sets the locks on cells 12 to 15 of the same row from
                    // SelectedIndex, with the same mapping as on grid 3.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView4.Rows[CellRowIndex].Cells[11].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView4.Rows[CellRowIndex].Cells[11].Style.NullValue = ModeText;

                    // For example, index 3 leaves cells 12, 14 and 15 editable and locks 13; a
                    // later pick of index 0 locks all four, and index 1 reopens them all.
                    switch (Mode)
                    {
                        #region TC、V、R、THER，for Vexm5010
                        case 0://TC
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[12].ReadOnly = true;//Slot 、通道、量程和分辨率灰色
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[15].ReadOnly = true;
                            break;
                        case 1://V
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        case 2://R
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        case 3://Thremister
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[15].ReadOnly = false;
                            break;
                        #endregion
                        
                        // The default covers every index outside 0 to 3 and locks all four cells.
                        default:
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView4.Rows[CellRowIndex].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                //row index =11===========================================================================================單位
                else if (CellColumnIndex == 14)
                {
                    // Column 14 on grid 4 only records the choice and may warn.
                    Mode = cmb.SelectedIndex;
                    string ModeText = cmb.Text;

                    if (string.IsNullOrEmpty(ModeText))
                        return;

                    if (!object.Equals(Slot1dataGridView4.Rows[CellRowIndex].Cells[14].Style.NullValue, ModeText) && Global.ScanMonitorEnableFlag[3] == true)
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;
                        //【語系】
                        switch (Global.Languare)
                        {
                            case 1://繁體
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            case 2://简体
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                            default://英文
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Slot1dataGridView4.Rows[CellRowIndex].Cells[14].Style.NullValue = ModeText;
                }
                
                #endregion
                #endregion

                // Card models 2 and 7 at index 3 send the current cell to column 1 and all other
                // models to column 0. This ends the edit before ScanSlot1ChannelParameterPaser4
                // runs.
                if (Global.ScanSlot1CardModel[3] == 2 ||
                    Global.ScanSlot1CardModel[3] == 7)
                {
                    Slot1dataGridView4.CurrentCell = Slot1dataGridView4.Rows[CellRowIndex].Cells[1];
                }
                else
                {
                    Slot1dataGridView4.CurrentCell = Slot1dataGridView4.Rows[CellRowIndex].Cells[0];
                }

                //【參數解析】
                this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), new object[] { true });

            }
            catch (Exception ex)
            {
                //【語系】
                switch (Global.Languare)
                {
                    // Errors are reported, not rethrown, so the grid event that raised this
                    // handler completes without the exception.
                    case 1://繁體
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case 2://简体
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    default://英文
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                this.Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }



        #endregion
        #endregion
    }
}
