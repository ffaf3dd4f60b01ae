/*
 * Handles content clicks in two channel grids, Slot1dataGridView1 and Slot1dataGridView2, which
 * share Global.ScanSlot1ChannelParameter: the first index is 0 for grid 1 and 1 for grid 2, and
 * the second index is the row. The checkbox columns 0 and 7 write CH_On and ScaleEnable for the
 * clicked row. If the stored value really changes while that grid's monitor flag is set, the
 * grid's monitor channel combo box is reset and a warning is shown. Button column 6 records the
 * clicked slot, column and row in the Global.ScanMeasureMore arrays, then opens an advanced dialog
 * chosen from the text in column 3; button column 15 opens the alarm dialog the same way. Any
 * exception is caught and shown in a localized error box.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public partial class Form1 : Form
    {
        #region DataGridView1 - Event handle
        /// <summary>
        /// datagridview1 - cell content click event short cut.
        /// When click checkbox(scan_on), monitor close if monitor open.
        /// When click button(more...1), open each function advanced setting window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slot1dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only columns 0, 7, 6 and 15 are handled; a click in any other column falls through
            // every branch and does nothing.
            int c = e.ColumnIndex;
            int r = e.RowIndex;
            // Everything is inside one try, so a failed cast, a bad index or an error thrown by a
            // dialog ends up in the catch below and never leaves the event handler.
            try
            {
                //====Data log closed event initial====
                if (c == 0)
                {//scan_on check event - slot1
                    // The cast throws InvalidCastException if column 0 is not a checkbox cell, and
                    // that exception reaches the catch.
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot1dataGridView1.Rows[r].Cells[0];
                    // EditedFormattedValue is read instead of Value because during
                    // CellContentClick the checkbox change is not yet committed, so only the
                    // edited value shows the state after the click.
                    bool boolSetting = Convert.ToBoolean(cell.EditedFormattedValue);
                    // Compares the stored setting with the new one. For example, if CH_On is true
                    // and the click unchecks the box, boolSetting is false, the values differ, and
                    // the monitor is interrupted only when ScanMonitorEnableFlag[0] is also true.
                    // Clicking without changing the value interrupts nothing.
                    if (Global.ScanSlot1ChannelParameter[0, r].CH_On != boolSetting && Global.ScanMonitorEnableFlag[0])
                    {
                        // Resets the grid 1 monitor channel combo box to its first entry before
                        // the warning is shown.
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                        // Global.Languare selects the message language: 1 gives Traditional
                        // Chinese text, 2 gives Simplified Chinese, and any other value falls to
                        // default and gives English. Every switch in this file uses the same
                        // mapping.
                        switch (Global.Languare)
                        {
                            default:
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        // FormTopMost is invoked with true and then straight away with false, so
                        // the last value it receives is false; the same pair follows every message
                        // box in this file.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    // The new value is stored only after the comparison above. Storing it first
                    // would make the two values always equal, and the monitor would never be
                    // interrupted.
                    Global.ScanSlot1ChannelParameter[0, r].CH_On = boolSetting;

                    //scan parameter paser - slot1
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), true);

                    //datalog view tool state and clear
                    if (Global.DataLogViewDisplayFlag[0])
                    {
                        // Runs only while DataLogViewDisplayFlag[0] is set. Because the channel
                        // set has changed, the graph and histogram tools are cleared and
                        // re-enabled, and their data is cleared. Invoke from this UI event runs
                        // each call synchronously and in order.
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear1), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable1), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear1), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable1), true);
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData1), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData1), 0);
                    }
                }
                else if (c == 7)
                {//scale_enable check event - slot1
                    // Same pattern as column 0, but for the scale-enable checkbox in column 7.
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot1dataGridView1.Rows[r].Cells[7];
                    bool boolSetting = Convert.ToBoolean(cell.EditedFormattedValue);
                    // The monitor is interrupted only on a real change of ScaleEnable while
                    // ScanMonitorEnableFlag[0] is set.
                    if (Global.ScanSlot1ChannelParameter[0, r].ScaleEnable != boolSetting && Global.ScanMonitorEnableFlag[0])
                    {
                        Monitor1ChanneltoolStripComboBox.SelectedIndex = 0;

                        switch (Global.Languare)
                        {
                            default:
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    // Stored after the comparison for the same reason as CH_On.
                    Global.ScanSlot1ChannelParameter[0, r].ScaleEnable = boolSetting;

                    // Columns 8 to 10 of the row can be edited only while scaling is enabled.
                    // Checking the box unlocks all three, and unchecking it locks them again
                    // without changing their contents here.
                    if (boolSetting)
                    {
                        Slot1dataGridView1.Rows[r].Cells[8].ReadOnly = false;
                        Slot1dataGridView1.Rows[r].Cells[9].ReadOnly = false;
                        Slot1dataGridView1.Rows[r].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot1dataGridView1.Rows[r].Cells[8].ReadOnly = true;
                        Slot1dataGridView1.Rows[r].Cells[9].ReadOnly = true;
                        Slot1dataGridView1.Rows[r].Cells[10].ReadOnly = true;
                    }
                }
                else if (c == 6)
                {//function more... setting window open event - slot1
                    // The cast throws InvalidCastException if column 6 is not a button cell, which
                    // sends control to the catch.
                    DataGridViewButtonCell functionMoreCell = (DataGridViewButtonCell)Slot1dataGridView1.Rows[e.RowIndex].Cells[6];
                    // Slot index 1, the column and the row are stored in element 0 of the
                    // ScanMeasureMore arrays before any dialog opens. The dialogs are built with
                    // no arguments, so these globals are the only context this handler gives them.
                    Global.ScanMeasureMoreSlotIndex[0] = 1;
                    Global.ScanMeasureMoreColIndex[0] = c;
                    Global.ScanMeasureMoreRowIndex[0] = r;
                    // The name table is chosen with the same language switch as the messages, so a
                    // given index must mean the same function in FunctionString, FunctionCHTString
                    // and FunctionCHSString.
                    string[] functionString = null;
                    switch (Global.Languare)
                    {
                        default:
                            functionString = FunctionString;
                            break;
                        case 1:
                            functionString = FunctionCHTString;
                            break;
                        case 2:
                            functionString = FunctionCHSString;
                            break;
                    }
                    // The function name is read from column 3's Style.NullValue, not from its
                    // Value. A non-string NullValue makes the cast throw, and a null one makes the
                    // Equals calls below throw NullReferenceException; both are caught.
                    string TextString = (string)Slot1dataGridView1.Rows[r].Cells[3].Style.NullValue;

                    // Table indices map to dialogs: 1 DCV, 2 ACV, 5 or 6 OHM, 7 or 8 FRQ/PRD, 10
                    // TEMP, 9 DIODE, 12 STRAIN, 3 DCI and 4 ACI. For example, text equal to
                    // functionString[6] opens OHMAdvanced. Text matching none of these opens no
                    // dialog, but the parser call after the chain still runs. The comparison
                    // ignores case under the current culture.
                    if (TextString.Equals(functionString[1], StringComparison.CurrentCultureIgnoreCase))
                    {//DCV
                        // ShowDialog blocks until the user closes the dialog, and Dispose is
                        // needed because a form shown modally is not disposed when it closes.
                        DCVAdvanced DCVAdvanced = new DCVAdvanced();
                        DCVAdvanced.ShowDialog(this);
                        DCVAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[2], StringComparison.CurrentCultureIgnoreCase))
                    {//ACV
                        ACVAdvanced ACVAdvanced = new ACVAdvanced();
                        ACVAdvanced.ShowDialog(this);
                        ACVAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[5], StringComparison.CurrentCultureIgnoreCase) || TextString.Equals(functionString[6], StringComparison.CurrentCultureIgnoreCase))
                    {//OHM
                        OHMAdvanced OHMAdvanced = new OHMAdvanced();
                        OHMAdvanced.ShowDialog(this);
                        OHMAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[7], StringComparison.CurrentCultureIgnoreCase) || TextString.Equals(functionString[8], StringComparison.CurrentCultureIgnoreCase))
                    {//FRQ/PRD
                        FREQAdvanced FREQAdvanced = new FREQAdvanced();
                        FREQAdvanced.ShowDialog(this);
                        FREQAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[10], StringComparison.CurrentCultureIgnoreCase))
                    {//TEMP
                        TEMPAdvanced TEMPAdvanced = new TEMPAdvanced();
                        TEMPAdvanced.ShowDialog(this);
                        TEMPAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[9], StringComparison.CurrentCultureIgnoreCase))
                    {//DIODE
                        DIODEAdvanced DIODEAdvanced = new DIODEAdvanced();
                        DIODEAdvanced.ShowDialog(this);
                        DIODEAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[12], StringComparison.CurrentCultureIgnoreCase))
                    {//STRAIN
                        STRAINAdvanced STRAINAdvanced = new STRAINAdvanced();
                        STRAINAdvanced.ShowDialog(this);
                        STRAINAdvanced.Dispose();

                        // After the strain dialog closes, Slot3StrainRangeSpeedUpdateFlag[0] is
                        // checked. It is cleared before ScanSlot3UpdateRangeSpeed1 runs for row r,
                        // so the update happens once for each time the flag is set.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[0])
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[0] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed1), r);
                        }
                    }
                    else if (TextString.Equals(functionString[3], StringComparison.CurrentCultureIgnoreCase))
                    {//DCI
                        DCIAdvanced DCIAdvanced = new DCIAdvanced();
                        DCIAdvanced.ShowDialog(this);
                        DCIAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[4], StringComparison.CurrentCultureIgnoreCase))
                    {//ACI
                        ACIAdvanced ACIAdvanced = new ACIAdvanced();
                        ACIAdvanced.ShowDialog(this);
                        ACIAdvanced.Dispose();
                    }
                    //scan parameter paser - slot1
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser1), true);
                }
                else if (c == 15)
                {//alarm check event - slot1
                    // As in column 6, the cast throws if column 15 is not a button cell.
                    DataGridViewButtonCell alarmMoreCell = (DataGridViewButtonCell)Slot1dataGridView1.Rows[e.RowIndex].Cells[15];
                    // The slot, column and row are stored even when the cell is read-only and no
                    // dialog opens.
                    Global.ScanMeasureMoreSlotIndex[0] = 1;
                    Global.ScanMeasureMoreColIndex[0] = c;
                    Global.ScanMeasureMoreRowIndex[0] = r;
                    // The alarm dialog opens only while the cell in column 15 is editable; a click
                    // on a read-only alarm cell does nothing further.
                    if (!Slot1dataGridView1.Rows[e.RowIndex].Cells[15].ReadOnly)
                    {
                        AlarmAdvanced AlarmAdvanced = new AlarmAdvanced();
                        AlarmAdvanced.ShowDialog(this);
                        AlarmAdvanced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the exception message with an error caption in the selected language, then
                // applies the same FormTopMost true/false pair used after the warnings.
                switch (Global.Languare)
                {
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
        #region DataGridView2 - Event handle
        /// <summary>
        /// dataGridView2 - cell content click event short cut.
        /// When click checkbox(scan_on), monitor close if monitor open.
        /// When click button(more...2), open each function advanced setting window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slot1dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mirrors the grid 1 handler. It uses element 1 of every per-grid array, the Monitor2
            // combo box and the methods ending in 2, so a change to one handler usually needs the
            // same change in the other.
            int c = e.ColumnIndex;
            int r = e.RowIndex;
            try
            {
                //====Data log closed event initial====
                if (c == 0)
                {//Scan_on check event - slot1
                    // The cast throws if column 0 is not a checkbox cell; EditedFormattedValue
                    // gives the state after the click, before it is committed.
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot1dataGridView2.Rows[r].Cells[0];
                    bool boolSetting = Convert.ToBoolean(cell.EditedFormattedValue);
                    // The monitor is interrupted only when CH_On really changes and
                    // ScanMonitorEnableFlag[1] is set.
                    if (Global.ScanSlot1ChannelParameter[1, r].CH_On != boolSetting && Global.ScanMonitorEnableFlag[1])
                    {
                        // Resets the grid 2 monitor channel combo box to its first entry.
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                        switch (Global.Languare)
                        {
                            default:
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        // The same FormTopMost true-then-false pair as in grid 1.
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    // Written after the comparison so the check above still sees the old value.
                    Global.ScanSlot1ChannelParameter[1, r].CH_On = boolSetting;

                    //scan parameter paser - slot1
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), true);

                    //datalog view tool state and clear
                    if (Global.DataLogViewDisplayFlag[1])
                    {
                        // Clears and re-enables the grid 2 graph and histogram tools and their
                        // data, only while DataLogViewDisplayFlag[1] is set.
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(GraphViewToolEnable2), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolClear2), true);
                        this.Invoke(new UpdateGroupBoxHandler(HistogramViewToolEnable2), true);
                        this.Invoke(new ClearGraphicDataHandler(ClearGraphicData2), 0);
                        this.Invoke(new ClearHistogramDataHandler(ClearHistogramData2), 0);
                    }
                }
                else if (c == 7)
                {//scale_enable check event - slot1
                    DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)Slot1dataGridView2.Rows[r].Cells[7];
                    bool boolSetting = Convert.ToBoolean(cell.EditedFormattedValue);
                    // The scale-enable change interrupts the grid 2 monitor only on a real change
                    // while ScanMonitorEnableFlag[1] is set.
                    if (Global.ScanSlot1ChannelParameter[1, r].ScaleEnable != boolSetting && Global.ScanMonitorEnableFlag[1])
                    {
                        Monitor2ChanneltoolStripComboBox.SelectedIndex = 0;

                        switch (Global.Languare)
                        {
                            default:
                                System.Windows.Forms.MessageBox.Show("Parameter changed, Monitor is close", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 1:
                                System.Windows.Forms.MessageBox.Show("參數被更改，監視功能關閉", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            case 2:
                                System.Windows.Forms.MessageBox.Show("参数被更改，监视功能关闭", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }
                        this.Invoke(new FormTopMostHandler(FormTopMost), true);
                        this.Invoke(new FormTopMostHandler(FormTopMost), false);
                    }
                    // Stored after the comparison, as in every checkbox branch.
                    Global.ScanSlot1ChannelParameter[1, r].ScaleEnable = boolSetting;

                    // Columns 8 to 10 of the row are editable only while scaling is enabled, as in
                    // grid 1.
                    if (boolSetting)
                    {
                        Slot1dataGridView2.Rows[r].Cells[8].ReadOnly = false;
                        Slot1dataGridView2.Rows[r].Cells[9].ReadOnly = false;
                        Slot1dataGridView2.Rows[r].Cells[10].ReadOnly = false;
                    }
                    else
                    {
                        Slot1dataGridView2.Rows[r].Cells[8].ReadOnly = true;
                        Slot1dataGridView2.Rows[r].Cells[9].ReadOnly = true;
                        Slot1dataGridView2.Rows[r].Cells[10].ReadOnly = true;
                    }
                }
                else if (c == 6)
                {//function more... setting window open event - slot1
                    DataGridViewButtonCell functionMoreCell = (DataGridViewButtonCell)Slot1dataGridView2.Rows[e.RowIndex].Cells[6];
                    // Element 1 of the ScanMeasureMore arrays receives the context for grid 2,
                    // while the slot value stored is still 1.
                    Global.ScanMeasureMoreSlotIndex[1] = 1;
                    Global.ScanMeasureMoreColIndex[1] = c;
                    Global.ScanMeasureMoreRowIndex[1] = r;
                    // The table is chosen with the same language switch and uses the same
                    // index-to-function mapping as grid 1.
                    string[] functionString = null;
                    switch (Global.Languare)
                    {
                        default:
                            functionString = FunctionString;
                            break;
                        case 1:
                            functionString = FunctionCHTString;
                            break;
                        case 2:
                            functionString = FunctionCHSString;
                            break;
                    }
                    // The name comes from column 3's Style.NullValue; a null or non-string value
                    // throws and is caught below.
                    string TextString = (string)Slot1dataGridView2.Rows[r].Cells[3].Style.NullValue;

                    // The index order matches the grid 1 chain exactly. Text matching no index
                    // opens no dialog, but the parser still runs.
                    if (TextString.Equals(functionString[1], StringComparison.CurrentCultureIgnoreCase))
                    {//DCV
                        DCVAdvanced DCVAdvanced = new DCVAdvanced();
                        DCVAdvanced.ShowDialog(this);
                        DCVAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[2], StringComparison.CurrentCultureIgnoreCase))
                    {//ACV
                        ACVAdvanced ACVAdvanced = new ACVAdvanced();
                        ACVAdvanced.ShowDialog(this);
                        ACVAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[5], StringComparison.CurrentCultureIgnoreCase) || TextString.Equals(functionString[6], StringComparison.CurrentCultureIgnoreCase))
                    {//OHM
                        OHMAdvanced OHMAdvanced = new OHMAdvanced();
                        OHMAdvanced.ShowDialog(this);
                        OHMAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[7], StringComparison.CurrentCultureIgnoreCase) || TextString.Equals(functionString[8], StringComparison.CurrentCultureIgnoreCase))
                    {//FRQ/PRD
                        FREQAdvanced FREQAdvanced = new FREQAdvanced();
                        FREQAdvanced.ShowDialog(this);
                        FREQAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[10], StringComparison.CurrentCultureIgnoreCase))
                    {//TEMP
                        TEMPAdvanced TEMPAdvanced = new TEMPAdvanced();
                        TEMPAdvanced.ShowDialog(this);
                        TEMPAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[9], StringComparison.CurrentCultureIgnoreCase))
                    {//DIODE
                        DIODEAdvanced DIODEAdvanced = new DIODEAdvanced();
                        DIODEAdvanced.ShowDialog(this);
                        DIODEAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[12], StringComparison.CurrentCultureIgnoreCase))
                    {//STRAIN
                        STRAINAdvanced STRAINAdvanced = new STRAINAdvanced();
                        STRAINAdvanced.ShowDialog(this);
                        STRAINAdvanced.Dispose();

                        // Uses Slot3StrainRangeSpeedUpdateFlag[1] and ScanSlot3UpdateRangeSpeed2,
                        // clearing the flag before the update for row r.
                        if (Global.Slot3StrainRangeSpeedUpdateFlag[1])
                        {
                            Global.Slot3StrainRangeSpeedUpdateFlag[1] = false;
                            this.Invoke(new ScanSlot3UpdateRangeSpeedHandler(ScanSlot3UpdateRangeSpeed2), r);
                        }
                    }
                    else if (TextString.Equals(functionString[3], StringComparison.CurrentCultureIgnoreCase))
                    {//DCI
                        DCIAdvanced DCIAdvanced = new DCIAdvanced();
                        DCIAdvanced.ShowDialog(this);
                        DCIAdvanced.Dispose();
                    }
                    else if (TextString.Equals(functionString[4], StringComparison.CurrentCultureIgnoreCase))
                    {//ACI
                        ACIAdvanced ACIAdvanced = new ACIAdvanced();
                        ACIAdvanced.ShowDialog(this);
                        ACIAdvanced.Dispose();
                    }
                    //scan parameter paser - slot1
                    this.Invoke(new ScanSlot1ChannelParameterPaserHandler(ScanSlot1ChannelParameterPaser2), true);
                }
                else if (c == 15)
                {//alarm check event - slot1
                    DataGridViewButtonCell alarmMoreCell = (DataGridViewButtonCell)Slot1dataGridView2.Rows[e.RowIndex].Cells[15];
                    Global.ScanMeasureMoreSlotIndex[1] = 1;
                    Global.ScanMeasureMoreColIndex[1] = c;
                    Global.ScanMeasureMoreRowIndex[1] = r;
                    // The alarm dialog opens only while the cell in column 15 is not read-only;
                    // the slot, column and row are stored in either case.
                    if (!Slot1dataGridView2.Rows[e.RowIndex].Cells[15].ReadOnly)
                    {
                        AlarmAdvanced AlarmAdvanced = new AlarmAdvanced();
                        AlarmAdvanced.ShowDialog(this);
                        AlarmAdvanced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Same localized error box and FormTopMost pair as the grid 1 catch.
                switch (Global.Languare)
                {
                    default:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 1:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "錯誤", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case 2:
                        System.Windows.Forms.MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                this.Invoke(new FormTopMostHandler(FormTopMost), true);
                this.Invoke(new FormTopMostHandler(FormTopMost), false);
            }
        }
        #endregion
    }
}
