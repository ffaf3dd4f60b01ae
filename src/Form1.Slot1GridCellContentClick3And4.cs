/*
 * Handles content clicks in the third and fourth Slot1 channel grids, which use the same column
 * positions. Column 0 switches a channel on or off, column 7 switches scaling and locks or unlocks
 * columns 8 to 10, column 6 opens an advanced dialog chosen by the row's function text, and column
 * 15 opens the alarm dialog. Each handler writes per-row settings into
 * Global.ScanSlot1ChannelParameter and reads the other Global per-grid arrays, using first index 2
 * for the third grid and 3 for the fourth. After a channel-on change or an advanced dialog, the
 * grid's parameter parser is re-run through Invoke, and any exception is shown in a message box in
 * the current language.
 */
using System;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works on grid 3, so every Global per-grid array here is indexed with 2. It reacts only
        /// to columns 0, 6, 7 and 15; clicks in other columns fall through all branches and do
        /// nothing.
        /// </summary>
        private void Slot1dataGridView3_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The column picks the branch below and the row picks the channel, so rowIndex doubles
            // as the second index into Global.ScanSlot1ChannelParameter.
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            // Any exception from the branches, for example an index out of range, a cast to the
            // wrong cell type or a null function text, ends in the catch block below rather than
            // leaving the handler.
            try
            {
                if (colIndex == 0)
                {
                    System.Windows.Forms.DataGridViewCheckBoxCell cckimage = (System.Windows.Forms.DataGridViewCheckBoxCell)Slot1dataGridView3.Rows[rowIndex].Cells[0];
                    // EditedFormattedValue is read instead of Value because during
                    // CellContentClick the checkbox's new state is still an uncommitted edit;
                    // Value would still hold the state from before the click.
                    Boolean CH_ONStatusFlag = Convert.ToBoolean(cckimage.EditedFormattedValue);
                    // The warning path runs only when both conditions hold: the click really
                    // changes the stored CH_On state and monitoring is enabled for this grid. If
                    // the state is unchanged or the monitor is off, the code goes straight to
                    // storing the flag.
                    if ((Global.ScanSlot1ChannelParameter[2, rowIndex].CH_On != CH_ONStatusFlag) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        // Resetting the monitor channel selector to its first entry goes with the
                        // warning that monitoring has been closed.
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                        // Languare 1 and 2 select the two Chinese texts, and any other value falls
                        // back to English. The same three-way choice is repeated for every message
                        // in this file.
                        if (Global.Languare == 1)
                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else if (Global.Languare == 2)
                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        // Calls FormTopMost with true and then with false, so the last value
                        // passed is false.
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Stored after the warning so the comparison above still sees the old state.
                    Global.ScanSlot1ChannelParameter[2, rowIndex].CH_On = CH_ONStatusFlag;
                    //更新參數設定狀態
                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), new object[] { true });

                    // When the data-log view is shown for this grid, its graph and histogram tools
                    // are cleared and re-enabled and their data is cleared, so plots from the old
                    // channel set are not mixed with the new one.
                    if (Global.DataLogViewDisplayFlag[2] == true)
                    {
                        Invoke(new UpdateGroupBoxHandler(GraphViewToolClear3), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable3), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear3), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable3), new object[] { true });
                        Invoke(new ClearGraphicDataHandler(ClearGraphicData3), new object[] { 0 });
                        Invoke(new ClearHistogramDataHandler(ClearHistogramData3), new object[] { 0 });
                    }
                }
                else if (colIndex == 7)//Scale Check
                {
                    // Column 7 holds the scale checkbox; its pending state is read the same way as
                    // column 0's.
                    System.Windows.Forms.DataGridViewCheckBoxCell cckimage = (System.Windows.Forms.DataGridViewCheckBoxCell)Slot1dataGridView3.Rows[rowIndex].Cells[7];
                    Boolean ScaleFlag = Convert.ToBoolean(cckimage.EditedFormattedValue);
                    // Same rule as for column 0: warn and reset the monitor only if ScaleEnable
                    // actually changes while this grid is being monitored.
                    if ((Global.ScanSlot1ChannelParameter[2, rowIndex].ScaleEnable != ScaleFlag) && (Global.ScanMonitorEnableFlag[2] == true))
                    {
                        Monitor3ChanneltoolStripComboBox.SelectedIndex = 0;

                        if (Global.Languare == 1)
                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else if (Global.Languare == 2)
                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Global.ScanSlot1ChannelParameter[2, rowIndex].ScaleEnable = ScaleFlag;

                    // The ReadOnly state of columns 8, 9 and 10 follows the scale flag, so those
                    // cells can be edited only while scaling is on. For example, ticking the box
                    // unlocks all three, and unticking locks them again without clearing their
                    // contents.
                    if (ScaleFlag == true)
                    {
                        Slot1dataGridView3.Rows[rowIndex].Cells[8].ReadOnly = false;
                        Slot1dataGridView3.Rows[rowIndex].Cells[9].ReadOnly = false;
                        Slot1dataGridView3.Rows[rowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot1dataGridView3.Rows[rowIndex].Cells[8].ReadOnly = true;
                        Slot1dataGridView3.Rows[rowIndex].Cells[9].ReadOnly = true;
                        Slot1dataGridView3.Rows[rowIndex].Cells[10].ReadOnly = true;
                    }
                }
                else if (colIndex == 6)
                {
                    // Column 6 is the button that opens the advanced settings for the row's
                    // measurement function.
                    System.Windows.Forms.DataGridViewButtonCell cckimage = (System.Windows.Forms.DataGridViewButtonCell)Slot1dataGridView3.Rows[e.RowIndex].Cells[6];
                    // The dialogs below are built with no constructor arguments, so the clicked
                    // cell is recorded in Global before any of them opens: slot index 1, column 6
                    // and the row, stored at entry 2 for this grid.
                    Global.ScanMeasureMoreSlotIndex[2] = 1;
                    Global.ScanMeasureMoreColIndex[2] = colIndex;
                    Global.ScanMeasureMoreRowIndex[2] = rowIndex;


                    string[] StringTemp;
                    string FunctionStatus = null;


                    // Picks the function-name table for the current language so it matches the
                    // text shown in the grid, because the comparisons below are against that text.
                    if (Global.Languare == 1)
                        StringTemp = FunctionCHTString;
                    else if (Global.Languare == 2)
                        StringTemp = FunctionCHSString;
                    else
                        StringTemp = FunctionString;

                    // The row's function name is taken from column 3's Style.NullValue, the text a
                    // cell shows when it holds no value, not from the cell's Value. If NullValue
                    // is null, the first Equals call throws and the catch block reports it.
                    FunctionStatus = (string)Slot1dataGridView3.Rows[rowIndex].Cells[3].Style.NullValue;

                    // Each comparison uses CurrentCultureIgnoreCase, so letter case in the
                    // displayed name does not matter. The first match wins, in this order: entries
                    // 1, 2, 5 or 6, 7 or 8, 10, 9, 12, 3, 4. A name that matches none of these,
                    // such as entry 0 or 11, opens no dialog.
                    if (FunctionStatus.Equals(StringTemp[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        // ShowDialog blocks until the modal dialog closes. A form shown this way
                        // is not disposed when it closes, so Dispose is called straight after. The
                        // same pattern is used in every branch.
                        DCVAdvanced filePath = new DCVAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced filePath = new ACVAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if ((FunctionStatus.Equals(StringTemp[5], StringComparison.CurrentCultureIgnoreCase)) || (FunctionStatus.Equals(StringTemp[6], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        OHMAdvanced filePath = new OHMAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if ((FunctionStatus.Equals(StringTemp[7], StringComparison.CurrentCultureIgnoreCase)) || (FunctionStatus.Equals(StringTemp[8], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        FREQAdvanced filePath = new FREQAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced filePath = new TEMPAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced filePath = new DIODEAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        STRAINAdvanced filePath = new STRAINAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();

                        // Checked after the strain dialog closes. The flag is cleared before the
                        // update is invoked, so each time it is set the range and speed update for
                        // this row runs once.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[2] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[2] = false;
                            Invoke(new Form1.ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed3), new object[] { rowIndex });
                        }
                    }
                    else if (FunctionStatus.Equals(StringTemp[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced filePath = new DCIAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced filePath = new ACIAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }

                    // Re-run whether or not a dialog matched, so the parser always sees whatever
                    // the dialog may have written into the shared settings.
                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser3), new object[] { true });
                }
                else if (colIndex == 15)
                {
                    // Column 15 is the alarm button; it records the clicked cell in the same
                    // Global slots as column 6, so the alarm dialog gets its context the same way.
                    System.Windows.Forms.DataGridViewButtonCell cckimage = (System.Windows.Forms.DataGridViewButtonCell)Slot1dataGridView3.Rows[e.RowIndex].Cells[15];
                    Global.ScanMeasureMoreSlotIndex[2] = 1;
                    Global.ScanMeasureMoreColIndex[2] = colIndex;
                    Global.ScanMeasureMoreRowIndex[2] = rowIndex;

                    // The alarm dialog opens only while the cell is editable. A read-only cell
                    // still updates the recorded indices but shows nothing.
                    if (Slot1dataGridView3.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                    {
                        AlarmAdvanced alarmParameter = new AlarmAdvanced();
                        alarmParameter.ShowDialog(this);
                        alarmParameter.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                // The exception message itself is shown, with the title in the current language.
                if (Global.Languare == 1)
                    MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                else if (Global.Languare == 2)
                    MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                else
                    MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                // Same true-then-false FormTopMost pair as after the warnings above, so the last
                // value passed is again false.
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }

        /// <summary>
        /// Same column handling as the grid 3 handler, but for grid 4: Global arrays use index 3,
        /// and the combo box, parser and view helpers are the ones numbered 4.
        /// </summary>
        private void Slot1dataGridView4_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            try
            {
                // Channel on/off for grid 4. The state is compared with entry 3 before it is
                // stored, so the warning appears only on a real change while grid 4 is being
                // monitored.
                if (colIndex == 0)
                {
                    System.Windows.Forms.DataGridViewCheckBoxCell cckimage = (System.Windows.Forms.DataGridViewCheckBoxCell)Slot1dataGridView4.Rows[rowIndex].Cells[0];
                    // The checkbox's pending edited state is the value after the click, as in the
                    // grid 3 handler.
                    Boolean CH_ONStatusFlag = Convert.ToBoolean(cckimage.EditedFormattedValue);
                    if ((Global.ScanSlot1ChannelParameter[3, rowIndex].CH_On != CH_ONStatusFlag) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                        if (Global.Languare == 1)
                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else if (Global.Languare == 2)
                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }
                    // Saved only after the comparison so the warning check sees the previous
                    // state.
                    Global.ScanSlot1ChannelParameter[3, rowIndex].CH_On = CH_ONStatusFlag;
                    //更新參數設定狀態
                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), new object[] { true });

                    // Clears grid 4's graph and histogram tools and data only when its data-log
                    // view is displayed.
                    if (Global.DataLogViewDisplayFlag[3] == true)
                    {
                        Invoke(new UpdateGroupBoxHandler(GraphViewToolClear4), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable4), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear4), new object[] { true });
                        Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable4), new object[] { true });
                        Invoke(new ClearGraphicDataHandler(ClearGraphicData4), new object[] { 0 });
                        Invoke(new ClearHistogramDataHandler(ClearHistogramData4), new object[] { 0 });
                    }
                }
                else if (colIndex == 7)//Scale Check
                {
                    // Scale checkbox for grid 4, read from its pending edit like column 0.
                    System.Windows.Forms.DataGridViewCheckBoxCell cckimage = (System.Windows.Forms.DataGridViewCheckBoxCell)Slot1dataGridView4.Rows[rowIndex].Cells[7];
                    Boolean ScaleFlag = Convert.ToBoolean(cckimage.EditedFormattedValue);
                    if ((Global.ScanSlot1ChannelParameter[3, rowIndex].ScaleEnable != ScaleFlag) && (Global.ScanMonitorEnableFlag[3] == true))
                    {
                        Monitor4ChanneltoolStripComboBox.SelectedIndex = 0;

                        if (Global.Languare == 1)
                            MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else if (Global.Languare == 2)
                            MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                        else
                            MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                        Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
                    }

                    Global.ScanSlot1ChannelParameter[3, rowIndex].ScaleEnable = ScaleFlag;

                    // Unlocks columns 8 to 10 when scaling is on and locks them when it is off;
                    // the values in them are left as they are.
                    if (ScaleFlag == true)
                    {
                        Slot1dataGridView4.Rows[rowIndex].Cells[8].ReadOnly = false;
                        Slot1dataGridView4.Rows[rowIndex].Cells[9].ReadOnly = false;
                        Slot1dataGridView4.Rows[rowIndex].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot1dataGridView4.Rows[rowIndex].Cells[8].ReadOnly = true;
                        Slot1dataGridView4.Rows[rowIndex].Cells[9].ReadOnly = true;
                        Slot1dataGridView4.Rows[rowIndex].Cells[10].ReadOnly = true;
                    }
                }
                else if (colIndex == 6)
                {
                    System.Windows.Forms.DataGridViewButtonCell cckimage = (System.Windows.Forms.DataGridViewButtonCell)Slot1dataGridView4.Rows[e.RowIndex].Cells[6];
                    // Records slot 1, column 6 and the row at entry 3 so the argument-less dialogs
                    // opened below run against grid 4's cell.
                    Global.ScanMeasureMoreSlotIndex[3] = 1;
                    Global.ScanMeasureMoreColIndex[3] = colIndex;
                    Global.ScanMeasureMoreRowIndex[3] = rowIndex;


                    string[] StringTemp;
                    string FunctionStatus = null;


                    if (Global.Languare == 1)
                        StringTemp = FunctionCHTString;
                    else if (Global.Languare == 2)
                        StringTemp = FunctionCHSString;
                    else
                        StringTemp = FunctionString;

                    // The function name comes from column 3's NullValue text, as in grid 3; a null
                    // here throws at the first comparison and is reported by the catch block.
                    FunctionStatus = (string)Slot1dataGridView4.Rows[rowIndex].Cells[3].Style.NullValue;

                    // The same first-match order of name-table entries as grid 3 decides which
                    // dialog opens for this row.
                    if (FunctionStatus.Equals(StringTemp[1], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCVAdvanced filePath = new DCVAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[2], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACVAdvanced filePath = new ACVAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if ((FunctionStatus.Equals(StringTemp[5], StringComparison.CurrentCultureIgnoreCase)) || (FunctionStatus.Equals(StringTemp[6], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        OHMAdvanced filePath = new OHMAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if ((FunctionStatus.Equals(StringTemp[7], StringComparison.CurrentCultureIgnoreCase)) || (FunctionStatus.Equals(StringTemp[8], StringComparison.CurrentCultureIgnoreCase)))
                    {
                        FREQAdvanced filePath = new FREQAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[10], StringComparison.CurrentCultureIgnoreCase))
                    {
                        TEMPAdvanced filePath = new TEMPAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[9], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DIODEAdvanced filePath = new DIODEAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[12], StringComparison.CurrentCultureIgnoreCase))
                    {
                        STRAINAdvanced filePath = new STRAINAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();

                        // Uses grid 4's own strain flag at index 3. Clearing it before the invoke
                        // means one update per time it is set.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[3] == true)
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[3] = false;
                            Invoke(new Form1.ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed4), new object[] { rowIndex });
                        }
                    }
                    else if (FunctionStatus.Equals(StringTemp[3], StringComparison.CurrentCultureIgnoreCase))
                    {
                        DCIAdvanced filePath = new DCIAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }
                    else if (FunctionStatus.Equals(StringTemp[4], StringComparison.CurrentCultureIgnoreCase))
                    {
                        ACIAdvanced filePath = new ACIAdvanced();
                        filePath.ShowDialog(this);
                        filePath.Dispose();
                    }

                    // Always re-parses grid 4's parameters after the button, including when no
                    // dialog matched.
                    Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser4), new object[] { true });
                }
                else if (colIndex == 15)
                {
                    System.Windows.Forms.DataGridViewButtonCell cckimage = (System.Windows.Forms.DataGridViewButtonCell)Slot1dataGridView4.Rows[e.RowIndex].Cells[15];
                    // Stores the same slot, column and row context as column 6 before the alarm
                    // dialog may open.
                    Global.ScanMeasureMoreSlotIndex[3] = 1;
                    Global.ScanMeasureMoreColIndex[3] = colIndex;
                    Global.ScanMeasureMoreRowIndex[3] = rowIndex;

                    // The alarm dialog is offered only when the alarm cell is not read-only.
                    if (Slot1dataGridView4.Rows[e.RowIndex].Cells[15].ReadOnly == false)
                    {
                        AlarmAdvanced alarmParameter = new AlarmAdvanced();
                        alarmParameter.ShowDialog(this);
                        alarmParameter.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                // Reports the exception text with a title in the selected language, then runs the
                // FormTopMost true-then-false pair so the last value passed is false.
                if (Global.Languare == 1)
                    MessageBox.Show(err.Message, "錯誤", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                else if (Global.Languare == 2)
                    MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                else
                    MessageBox.Show(err.Message, "ERROR", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                Invoke(new FormTopMostHandler(FormTopMost), new object[] { true });
                Invoke(new FormTopMostHandler(FormTopMost), new object[] { false });
            }
        }
    }
}
