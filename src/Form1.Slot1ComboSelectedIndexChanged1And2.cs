/*
 * Handles a selection change in the combo-box editor of the two slot grids, Slot1dataGridView1 and
 * Slot1dataGridView2, one handler per grid. Each handler finds the current cell and branches on
 * its column: Range (3), Function (4), Speed (5), Threshold (11) or Action (14). It stores the
 * chosen text in that cell's Style.NullValue. If the text differs from the stored value while
 * monitoring is on for that grid, it resets the grid's monitor channel selector and shows a
 * localized warning. The handler then moves the current cell to column 0 or 1, depending on the
 * card model, and finally asks the matching ScanSlot1ChannelParameterPaser method to re-read the
 * grid. The two handlers share the Global flags and card-model arrays, with index 0 for the first
 * grid and index 1 for the second.
 */
using System;
using System.IO.Ports;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;

using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

using NationalInstruments.VisaNS;


namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        //-----------------------[Event Function]----------------------------//
        #region Event Function
        private void cbSlot1_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // cbItem takes the combo box's SelectedIndex in every branch, but only the Threshold
            // branch uses it, to pick which limit cells stay editable.
            int cbItem = 0;

            // These reads sit outside the try block, so an exception here, such as a null
            // CurrentCell, does not reach the handler's error message box. The column picks the
            // branch below and the row addresses every cell this handler touches.
            int currColIndex = Slot1dataGridView1.CurrentCell.ColumnIndex;
            int currRowIndex = Slot1dataGridView1.CurrentCell.RowIndex;

            try
            {
                // The as cast yields null when the sender is not a ComboBox; the next line then
                // throws a NullReferenceException, which the catch below shows as an error.
                ComboBox currCb = sender as ComboBox; // you can also cast options.EditingControl

                // Removing one subscription of this handler from the editor means a later
                // selection change on the same control does not run it again unless it is attached
                // anew.
                currCb.SelectedIndexChanged -= new System.EventHandler(this.cbSlot1_SelectedIndexChanged1);

                string Tostr;

                // Only columns 3, 4, 5, 11 and 14 have branches; any other column skips straight
                // to the current-cell move and the parameter parse at the end.
                if (currColIndex == 3)  //Range //Range value for 7510
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    // An empty selection returns from inside the try. This also skips the
                    // current-cell move and the parameter parse, although the handler has already
                    // been detached.
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    // The old value is whatever text an earlier change stored in NullValue. For
                    // example, if the stored text is "10V" and "10V" is picked again, no warning
                    // appears, but the text is still written back below. The warning needs both a
                    // real change and ScanMonitorEnableFlag[0] set for this first grid.
                    if ((string)Slot1dataGridView1.Rows[currRowIndex].Cells[3].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[0] == true)
                    {
                        // The monitor selector is reset to its first entry before the message box
                        // appears, so the warning describes a change that has already been made.
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        // A Languare value of 1 or 2 gives the two Chinese message variants; 0 and
                        // any other value fall to the English text.
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        // Invoke from the UI thread runs FormTopMost synchronously, first with
                        // true and then with false, so false is the last value it receives.
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // The grid displays NullValue when the cell's own value is null, so the chosen
                    // text appears through the style. It is also the value that the next change in
                    // this column compares against.
                    Slot1dataGridView1.Rows[currRowIndex].Cells[3].Style.NullValue = Tostr;

                    // The Range branch alone refreshes the row's range and speed data, and only
                    // for card models other than 2510 and 2790; the row index goes to
                    // ScanSlot1UpdateRangeSpeed1.
                    if (Global.ScanSlot1CardModel[0] != (int)CardEquip.Model2510 && Global.ScanSlot1CardModel[0] != (int)CardEquip.Model2790)
                        Invoke(new ScanSlot1UpdateRangeSpeedHandler(ScanSlot1UpdateRangeSpeed1), new object[] { currRowIndex });
                }
                else if (currColIndex == 4) //Function
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    // The Function column follows the same steps as Range: an empty-text exit, a
                    // change warning and storage in NullValue, with no further per-row update.
                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView1.Rows[currRowIndex].Cells[4].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[0] == true)
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Only the style text changes here; ScanSlot1ChannelParameterPaser1 at the end
                    // picks up the new Function choice from the grid.
                    Slot1dataGridView1.Rows[currRowIndex].Cells[4].Style.NullValue = Tostr;
                }
                else if (currColIndex == 5)  //Speed value
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    // The Speed column uses the same compare, warn and store sequence, keyed on
                    // column 5.
                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView1.Rows[currRowIndex].Cells[5].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[0] == true)
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView1.Rows[currRowIndex].Cells[5].Style.NullValue = Tostr;
                }
                else if (currColIndex == 11)  //Threshold
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    // The Threshold branch stores its text like the others, then uses the selected
                    // index to lock or unlock the limit cells in columns 12 to 15.
                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView1.Rows[currRowIndex].Cells[11].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[0] == true)
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView1.Rows[currRowIndex].Cells[11].Style.NullValue = Tostr;

                    //**********************************************
                    switch (cbItem)
                    {
                        // Index 0 locks all four limit cells. For example, switching from index 1
                        // to 0 makes cells 12 to 15 of this row read-only again without clearing
                        // what they hold.
                        case 0: //OFF
                            Slot1dataGridView1.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[15].ReadOnly = true;
                            break;

                        // Index 1 unlocks all four cells, 12 to 15.
                        case 1: //Upper limit
                            Slot1dataGridView1.Rows[currRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        // Index 2 keeps cell 12 locked and unlocks cells 13, 14 and 15.
                        case 2: //Lower limit
                            Slot1dataGridView1.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        // Index 3 keeps cell 13 locked and unlocks cells 12, 14 and 15.
                        case 3: //Pass/Fail
                            Slot1dataGridView1.Rows[currRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        // Any other index, including -1 when the editor has no selection, locks
                        // all four cells, the same as index 0.
                        default:
                            Slot1dataGridView1.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView1.Rows[currRowIndex].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                else if (currColIndex == 14)  //Action
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    // The Action column, 14, is also one of the cells that the Threshold branch
                    // locks or unlocks, so its editor only opens while the row's threshold choice
                    // leaves that cell editable.
                    if ((string)Slot1dataGridView1.Rows[currRowIndex].Cells[14].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[0] == true)
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView1.Rows[currRowIndex].Cells[14].Style.NullValue = Tostr;
                }

                // Setting CurrentCell to another column ends editing of the combo-box cell in this
                // row. The target is column 1 for card models 2510 and 2790 and column 0 for every
                // other model.
                if (Global.ScanSlot1CardModel[0] == (int)CardEquip.Model2510 || Global.ScanSlot1CardModel[0] == (int)CardEquip.Model2790)
                    Slot1dataGridView1.CurrentCell = Slot1dataGridView1.Rows[currRowIndex].Cells[1];
                else
                    Slot1dataGridView1.CurrentCell = Slot1dataGridView1.Rows[currRowIndex].Cells[0];

                // The parse runs after the NullValue and read-only updates, so it sees this row's
                // new selection; it receives true as its only argument.
                Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), new object[] { true });
            }
            catch (Exception ee)
            {
                // Any exception thrown inside the try, including from the methods run through
                // Invoke, ends up here with a localized caption. The handler stays detached if the
                // failure came after the unsubscribe.
                switch (Global.Languare)
                {
                    case 0: default: MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }

                // The catch ends with the same FormTopMost pair, true and then false, as the
                // warning path.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Mirrors the first handler for Slot1dataGridView2. It uses index 1 of
        /// ScanMonitorEnableFlag and ScanSlot1CardModel, Monitor2ChanneltoolStripComboBox,
        /// ScanSlot1UpdateRangeSpeed2 and ScanSlot1ChannelParameterPaser2.
        /// </summary>
        private void cbSlot1_SelectedIndexChanged2(object sender, EventArgs e)
        {
            int cbItem = 0;

            // As in the first handler, the current cell is read outside the try, so a failure here
            // is not reported through the error message box.
            int currColIndex = Slot1dataGridView2.CurrentCell.ColumnIndex;
            int currRowIndex = Slot1dataGridView2.CurrentCell.RowIndex;

            try
            {
                ComboBox currCb = sender as ComboBox; // you can also cast options.EditingControl

                // The unsubscribe names this second handler; removing the first handler's delegate
                // here would leave this one attached.
                currCb.SelectedIndexChanged -= new System.EventHandler(this.cbSlot1_SelectedIndexChanged2);

                string Tostr;

                if (currColIndex == 3)  //Range  //Range value for 7510
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    // The warning depends on ScanMonitorEnableFlag[1], so monitoring set for the
                    // first grid has no effect on this check.
                    if ((string)Slot1dataGridView2.Rows[currRowIndex].Cells[3].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[1] == true)
                    {
                        // The second grid resets its own monitor selector,
                        // Monitor2ChanneltoolStripComboBox, and leaves the first grid's selector
                        // unchanged.
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView2.Rows[currRowIndex].Cells[3].Style.NullValue = Tostr;

                    // The card-model test reads ScanSlot1CardModel[1]; models 2510 and 2790 skip
                    // the range and speed refresh for this grid's row as well.
                    if (Global.ScanSlot1CardModel[1] != (int)CardEquip.Model2510 && Global.ScanSlot1CardModel[1] != (int)CardEquip.Model2790)
                        Invoke(new ScanSlot1UpdateRangeSpeedHandler(ScanSlot1UpdateRangeSpeed2), new object[] { currRowIndex });
                }
                else if (currColIndex == 4) //Function
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    // The Function, Speed, Threshold and Action branches below repeat the first
                    // handler's steps against Slot1dataGridView2.
                    if ((string)Slot1dataGridView2.Rows[currRowIndex].Cells[4].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[1] == true)
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView2.Rows[currRowIndex].Cells[4].Style.NullValue = Tostr;
                }
                else if (currColIndex == 5)  //Speed value
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView2.Rows[currRowIndex].Cells[5].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[1] == true)
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView2.Rows[currRowIndex].Cells[5].Style.NullValue = Tostr;
                }
                else if (currColIndex == 11)  //Threshold
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView2.Rows[currRowIndex].Cells[11].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[1] == true)
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView2.Rows[currRowIndex].Cells[11].Style.NullValue = Tostr;

                    //**********************************************
                    switch (cbItem)
                    {
                        case 0: //OFF
                            Slot1dataGridView2.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[15].ReadOnly = true;
                            break;

                        // The read-only pattern matches the first grid: index 1 unlocks cells 12
                        // to 15, index 2 locks only 12 and index 3 locks only 13.
                        case 1: //Upper limit
                            Slot1dataGridView2.Rows[currRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        case 2: //Lower limit
                            Slot1dataGridView2.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[13].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        case 3: //Pass/Fail
                            Slot1dataGridView2.Rows[currRowIndex].Cells[12].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[14].ReadOnly = false;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[15].ReadOnly = false;
                            break;

                        default:
                            // Any other index locks all four limit cells, as index 0 does.
                            Slot1dataGridView2.Rows[currRowIndex].Cells[12].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[13].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[14].ReadOnly = true;
                            Slot1dataGridView2.Rows[currRowIndex].Cells[15].ReadOnly = true;
                            break;
                    }
                }
                else if (currColIndex == 14)  //Action
                {
                    //**********************************************
                    cbItem = currCb.SelectedIndex;

                    Tostr = currCb.Text;
                    if (string.IsNullOrEmpty(Tostr))
                        return;

                    if ((string)Slot1dataGridView2.Rows[currRowIndex].Cells[14].Style.NullValue != Tostr && Global.ScanMonitorEnableFlag[1] == true)
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;
                        switch (Global.Languare)
                        {
                            case 0: default: MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 1: MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                            case 2: MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); break;
                        }

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    Slot1dataGridView2.Rows[currRowIndex].Cells[14].Style.NullValue = Tostr;
                }

                // The column picked here depends on ScanSlot1CardModel[1]; moving off the combo
                // column ends the edit before the parse runs.
                if (Global.ScanSlot1CardModel[1] == (int)CardEquip.Model2510 || Global.ScanSlot1CardModel[1] == (int)CardEquip.Model2790)
                    Slot1dataGridView2.CurrentCell = Slot1dataGridView2.Rows[currRowIndex].Cells[1];
                else
                    Slot1dataGridView2.CurrentCell = Slot1dataGridView2.Rows[currRowIndex].Cells[0];

                // ScanSlot1ChannelParameterPaser2 re-reads this second grid once its cells hold
                // the new selection.
                Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), new object[] { true });
            }
            catch (Exception ee)
            {
                // Error reporting matches the first handler, with the caption chosen by
                // Global.Languare and English for 0 or any unlisted value.
                switch (Global.Languare)
                {
                    case 0: default: MessageBox.Show(ee.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 1: MessageBox.Show(ee.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                    case 2: MessageBox.Show(ee.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); break;
                }

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
        #endregion
    }
}
